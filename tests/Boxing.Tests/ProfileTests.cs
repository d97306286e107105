/*
 * Tests the profile side of the BoxingBoxer scene by building its objects by hand, loading the
 * scene and driving it with taps, clicks, keyboard text and waits. BuildBoxer wires the adapters
 * to their galleries and tables and registers prefab factories in Engine.Prefabs, with Gallery,
 * Item and Widgets doing the repeated setup. Assertions read back through GameObjectPool, the
 * Player row and currencies in BoxingSqlite, BoxingPref flags and the BoxingUIEpic potentate.
 * LoadProfile presets a Profile scene param and tutorialProfile, the state the first-run test only
 * reaches after next02.
 */
using System;
using System.Linq;
using System.Reflection;
using Jalrinor.Boxing.Achievements;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using Jalrinor.UI;
using UnityEngine;
using Xunit;

// The BoxingBoxer scene's profile side: the first-run name and nation, customising the boxer, the profile tutorial.
public class ProfileTests
{
	// What the BoxingBoxer scene holds for these screens.
	static void BuildBoxer()
	{
		// These are plain objects that the scene looks up by name; they carry no components.
		foreach(string panel in new[] { "titlepanelchooseyourfighter", "gympanel", "buckspanel", "shopspecialpanel", "tutorialgiftpanel",
			"energypanel", "energynotificationpanel", "skilllockedpanel", "UI_Tutorial_GymMain", "gympanel04", "gympanel05" })
		{
			TestScene.Make(panel);
		}
		GameObject choose = TestScene.Make("chooseyourfighterpanel");
		// The flag01 sprite's spriteName shows the chosen nation, and name10 under namepanel01
		// shows the chosen name.
		TestScene.Button("flag01", choose).AddComponent<UISprite>();
		TestScene.Make<UILabel>("name10", TestScene.Make("namepanel01", choose));
		GameObject flags = TestScene.Make("flagpanel01", choose);
		UIGallery continents = Gallery("continent_gallery", flags);
		// The nation list is a table inside a scroll view under the flag panel; NationAdapter
		// fills it.
		UITable nations = TestScene.Make<UITable>("nationlistgrid", TestScene.Make<UIScrollView>("nationlist", flags).gameObject);

		GameObject profile = TestScene.Make("profilecustomizationpanel", null, false);
		UIGallery types = Gallery("prop_type_gallery", profile);
		UITable props = TestScene.Make<UITable>("profilelistgrid", TestScene.Make<UIScrollView>("profilelist", profile).gameObject);
		TestScene.Make<UILabel>("profiletypetitle", profile);
		TestScene.Make("btn11profile", profile);
		TestScene.Make("pr_next", profile);
		// The player camera gets a Follower, and one object is made for each named camera anchor.
		TestScene.Make<Follower>("PlayerCamera");
		foreach(string anchor in new[] { "bodyCamera", "faceCamera", "trunkCamera", "shoesCamera", "handCamera", "tattoFrontCamera",
			"tattoShoulderCamera", "tattoBackCamera", "beltCamera" })
		{
			TestScene.Make(anchor);
		}

		// The player's model: the parts RenderBoxer dresses.
		GameObject player1 = TestScene.Make("player1", null, false);
		player1.AddComponent<Animation>();
		InitializerBoxer initializer = player1.AddComponent<InitializerBoxer>();
		initializer.defaultInfo = false;
		initializer.renderBoxer = player1.AddComponent<RenderBoxer>();
		// Tests read the golves renderer's texture and the first child of hair to see how the
		// model is dressed.
		TestScene.Make<SkinnedMeshRenderer>("golves", player1);
		TestScene.Make("hair", player1);
		player1.SetActive(true);

		GameObject chooser = TestScene.Make("Choose");
		chooser.AddComponent<UIContinentAdapter>().uiGallery = continents;
		chooser.AddComponent<NationAdapter>().uiTable = nations;

		// _UI is built inactive so Widgets can fill GymAdapter's fields and the extra components
		// can be added before it is activated.
		GameObject ui = TestScene.Make("_UI", null, false);
		GymAdapter gym = ui.AddComponent<GymAdapter>();
		Widgets(gym);
		// The cost icons get image buttons and the training scales get stretches, which the
		// objects made by Widgets lack.
		foreach(UISprite icon in new[] { gym.powerCostIcon, gym.resistanceCostIcon, gym.speedCostIcon, gym.staminaCostIcon, gym.healthCostIcon })
		{
			icon.gameObject.AddComponent<UIImageButton>();
		}
		foreach(TweenStretchRelative scale in new[] { gym.training01Scale, gym.training02Scale, gym.training03Scale })
		{
			scale.gameObject.AddComponent<UIStretch>();
		}
		// Both list adapters live on _UI. The type gallery picks a category, and the item list
		// fills the props table and dresses player1.
		ui.AddComponent<UIProfileListAdapter>().uiGallery = types;
		UIProfileItemListAdapter items = ui.AddComponent<UIProfileItemListAdapter>();
		items.boxer = player1;
		items.uiTable = props;
		ui.SetActive(true);

		GameObject tutorial = TestScene.Make("UI_Tutorial_Profile");
		tutorial.AddComponent<ProfileTutorialManager>();
		// The tutorial panel, its four hint labels and four frames all start disabled. The
		// tutorial test expects the panel and the first hint to be enabled after the load.
		TestScene.Make<UIPanel>("profiletutorialpanel", tutorial).enabled = false;
		foreach(string hint in Hints)
		{
			TestScene.Make<UILabel>(hint, tutorial).enabled = false;
		}
		foreach(string frame in new[] { "profilediy_frame", "profilediy2_frame", "profilediy3_frame", "profilediy4_frame" })
		{
			TestScene.Make<UISprite>(frame, tutorial).enabled = false;
		}

		// The skills and rage punches popups.
		GameObject skillPunch = TestScene.Make("SkillPunch", null, false);
		Widgets(skillPunch.AddComponent<SkillPunchAdapter>());
		PunchAdapter punches = skillPunch.AddComponent<PunchAdapter>();
		punches.uiGallery = Gallery("punch_uigallery");
		punches.panel = TestScene.Make<UIPanel>("punchpanel");
		SkillAdapter skills = skillPunch.AddComponent<SkillAdapter>();
		skills.uiGallery = Gallery("skill_uigallery");
		skills.panel = TestScene.Make<UIPanel>("skillpanel");
		skillPunch.SetActive(true);
		TestScene.Make<UIIndicator>("punch_indicator");
		TestScene.Make<UIIndicator>("skill_indicator");

		// Each factory adds what code reads from an instantiated item. Continent items get a
		// label, whose alpha marks the highlight, and type items get a sprite; both use the item
		// itself as icon.
		Engine.Prefabs["Prefabs/UI/boxer_continent_item"] = go => Item<UIContinentItem>(go, typeof(UILabel)).icon = go;
		Engine.Prefabs["Prefabs/UI/boxer_profile_type_item"] = go => Item<UIProfileTypeItem>(go, typeof(UISprite)).icon = go;
		Engine.Prefabs["Prefabs/UI/nation_item"] = go =>
		{
			go.AddComponent<UISprite>();
			go.AddComponent<UIStretch>();
			go.AddComponent<NGUIClick>();
		};
		// A profile item holds labels, sprites (iconF marks the item being tried on) and a btn10
		// button that buys or equips.
		Engine.Prefabs["Prefabs/UI/boxer_profile_item"] = go =>
		{
			go.AddComponent<UIStretch>();
			go.AddComponent<NGUIClick>();
			foreach(string label in new[] { "txt201", "txt202", "txt202_1", "txt203" })
			{
				TestScene.Make(label, go).AddComponent<UILabel>();
			}
			foreach(string sprite in new[] { "icon", "iconF", "frame10", "coin101", "money101" })
			{
				TestScene.Make(sprite, go).AddComponent<UISprite>();
			}
			GameObject button = TestScene.Make("btn10", go);
			button.AddComponent<UISprite>();
			button.AddComponent<UIImageButton>();
			button.AddComponent<NGUIClick>();
			TestScene.Make("txt204", button).AddComponent<UILabel>();
		};
		// Punch and skill items share one layout, so one delegate is registered under both paths.
		Action<GameObject> skillItem = go =>
		{
			Item<UISkillItem>(go).icon = go;
			foreach(string label in new[] { "txt31", "txt32", "txt50", "txt51" })
			{
				TestScene.Make(label, go).AddComponent<UILabel>();
			}
			foreach(string sprite in new[] { "skill101", "frame71", "coin11", "money11" })
			{
				TestScene.Make(sprite, go).AddComponent<UISprite>();
			}
			GameObject button = TestScene.Make("btn31", go);
			button.AddComponent<UISprite>();
			button.AddComponent<UIImageButton>();
			button.AddComponent<NGUIClick>();
		};
		Engine.Prefabs["Prefabs/UI/punch_item"] = skillItem;
		Engine.Prefabs["Prefabs/UI/skill_item"] = skillItem;
		Engine.Prefabs["Prefabs/UI/indicator_item"] = go => Item<UIIndicatorItem>(go);
	}

	/// <summary>
	/// The hint labels in the order the tutorial shows them; they are used both to build the labels
	/// and to step through them.
	/// </summary>
	static readonly string[] Hints = { "profiletutorial_profile", "profiletutorial_try", "profiletutorial_buy", "profiletutorial_good" };

	// A gallery with the panel it takes its layout from (set before it wakes, as in the editor).
	static UIGallery Gallery(string name, GameObject parent = null)
	{
		// The object is inactive while the gallery is configured. The panel is a separate root
		// named with a _panel suffix, for example skill_uigallery_panel.
		GameObject go = TestScene.Make(name, parent, false);
		UIGallery gallery = go.AddComponent<UIGallery>();
		gallery.uiPanel = TestScene.Make<UIPanel>(name + "_panel");
		gallery.displayOffset.AddRange(new[] { Vector3.zero, Vector3.zero, Vector3.zero });
		gallery.scrollSpeed = new Vector3(10f, 10f, 10f);
		go.SetActive(true);
		return gallery;
	}

	// A gallery item prefab: the item with its layout components.
	static T Item<T>(GameObject go, params Type[] widgets) where T : Component
	{
		// Widget types are added first, then the layout components, then T. For example,
		// Item<UIContinentItem>(go, typeof(UILabel)) adds UILabel, UIStretch, UIAnchor and
		// UIContinentItem.
		foreach(Type widget in widgets)
		{
			go.AddComponent(widget);
		}
		go.AddComponent<UIStretch>();
		go.AddComponent<UIAnchor>();
		return go.AddComponent<T>();
	}

	// The widgets an inspector would hand a component: one object each.
	static void Widgets(Component component)
	{
		// Only public fields are read. Each null field whose type is a Component gets a child
		// named after the field carrying a component of that type. A UISprite field powerCostIcon
		// gets a child powerCostIcon with a UISprite; fields already set are kept.
		foreach(FieldInfo field in component.GetType().GetFields())
		{
			if(typeof(Component).IsAssignableFrom(field.FieldType) && field.GetValue(component) == null)
			{
				field.SetValue(component, TestScene.Make(field.Name, component.gameObject).AddComponent(field.FieldType));
			}
		}
	}

	static T Find<T>(string name) where T : Component
	{
		return GameObjectPool.GetInstance().FindComponent<T>(name);
	}

	static bool Shown(string name)
	{
		// Uses activeInHierarchy, so an object counts as shown only if its parents are active as
		// well.
		return GameObjectPool.GetInstance().Find(name).activeInHierarchy;
	}

	static Player PlayerRow()
	{
		// Tests read the first row of the Player table as the player.
		return BoxingSqlite.GetInstance().SelectAll<Player>()[0];
	}

	static GameObject View<T>(string grid, Func<T, bool> which)
	{
		// Searches the grid's inactive children too, and returns the first whose NGUIClick holds a
		// T that matches. First throws if nothing matches.
		return GameObjectPool.GetInstance().Find(grid).GetComponentsInChildren<NGUIClick>(true)
			.First((click) => click.obj is T && which((T)click.obj)).gameObject;
	}

	static void Click(GameObject go)
	{
		// OnClick is sent directly, and one Step lets its effects run before the asserts.
		go.SendMessage("OnClick");
		Engine.Step();
	}

	static void LoadProfile()
	{
		BoxingPref.GetInstance().tutorialProfile = true;
		BoxingBoxerSceneParam param = new BoxingBoxerSceneParam();
		param.sceneType = SceneType.Profile;
		SceneManager.GetInstance().SetSceneParams("BoxingBoxer", param);
		TestScene.Load("BoxingBoxer", BuildBoxer);
		// The 0.7-second wait matches the other loads, so the screen settles before the test acts.
		TestScene.Wait(0.7f);
	}

	[Fact]
	public void FirstRunTakesANameAndANationThenOpensTheProfile()
	{
		TestScene.NewData();
		TestScene.Load("BoxingBoxer", BuildBoxer);
		TestScene.Wait(0.7f);
		// A new player starts on the choose screen with the name Player and the flag China, and
		// the model wears Gloves_09 and Hair_02.
		Assert.Equal(BoxingUIEpic.CharacterName.BoxerChoose, BoxingUIEpic.GetInstance().potentate.Name);
		Assert.Equal("Player", Find<UILabel>("name10").text);
		Assert.Equal("China", Find<UISprite>("flag01").spriteName);
		Assert.True(Shown("namepanel01"));
		Assert.False(Shown("flagpanel01"));
		Assert.Equal("Gloves_09_D", Find<SkinnedMeshRenderer>("golves").material.mainTexture.name);
		Assert.Equal("Hair_02(Clone)", GameObjectPool.GetInstance().Find("hair").transform.GetChild(0).name);

		// An empty name doesn't go on.
		Find<UILabel>("name10").text = string.Empty;
		TestScene.Tap("next02");
		// tutorialProfile still being false shows that next02 did not advance.
		Assert.False(BoxingPref.GetInstance().tutorialProfile);

		// The keyboard's text, letters and digits only, at most 20 characters.
		TestScene.Tap("nameframe100");
		// Twenty-five letters are cut to the first twenty. In the second string the spaces and the
		// ! are dropped, leaving RockyBalboa2.
		TouchScreenKeyboard.Type("Abcdefghijklmnopqrstuvwxy");
		TestScene.Wait(0.2f);
		Assert.Equal("Abcdefghijklmnopqrst", Find<UILabel>("name10").text);
		TouchScreenKeyboard.Type("Rocky Balboa 2!");
		TestScene.Wait(0.2f);
		Assert.Equal("RockyBalboa2", Find<UILabel>("name10").text);

		// The flag opens the continents; one step back from the first wraps to the last, which stays highlighted.
		TestScene.Tap("flag01");
		Assert.True(Shown("flagpanel01"));
		Assert.False(Shown("namepanel01"));
		TestScene.Wait(0.7f);
		// The first continent lists Japan first. arrows2continent steps back from index 0 to index
		// 4, the last of five labels, and only that label has alpha 1.
		Assert.Equal("Japan", Find<NationAdapter>("Choose").GetItem(0).Name);
		TestScene.Tap("arrows2continent");
		UIContinentAdapter continents = Find<UIContinentAdapter>("Choose");
		Assert.Equal(4, continents.CurrentIndex);
		Assert.Equal(new[] { 0.5f, 0.5f, 0.5f, 0.5f, 1f }, continents.uiGallery.galleryItems.Select((item) => item.GetComponent<UILabel>().alpha));
		Assert.Equal(new[] { "Australia", "NewZealand" }, Find<NationAdapter>("Choose").Items.Select((nation) => nation.Name));

		// Choosing a nation closes the flag panel, sets the flag sprite and writes the nation to
		// the Player row before next02 is tapped.
		Click(View<Nations>("nationlistgrid", (nation) => nation.Name == "Australia"));
		Assert.False(Shown("flagpanel01"));
		Assert.True(Shown("namepanel01"));
		Assert.Equal("Australia", Find<UISprite>("flag01").spriteName);
		Assert.Equal("Australia", PlayerRow().Nation);

		// With a non-empty name, next02 saves it, sets tutorialProfile and opens the profile. The
		// profile shows pr_next instead of btn11profile, and its first type is Hair.
		TestScene.Tap("next02");
		Assert.True(BoxingPref.GetInstance().tutorialProfile);
		Assert.Equal("RockyBalboa2", PlayerRow().Name);
		Assert.Equal(BoxingUIEpic.CharacterName.BoxerProfile, BoxingUIEpic.GetInstance().potentate.Name);
		Assert.True(Shown("profilecustomizationpanel"));
		Assert.True(Shown("pr_next"));
		Assert.False(Shown("btn11profile"));
		TestScene.Wait(0.7f);
		Assert.Equal("Hair", Find<UILabel>("profiletypetitle").text);
	}

	[Fact]
	public void TheProfileTriesOnEquipsAndBuysGear()
	{
		TestScene.NewData();
		// The tutorial test shows this flag is set once the tutorial ends; setting it here keeps
		// the tutorial off this run.
		BoxingPref.GetInstance().tutorialProfileMain = true;
		LoadProfile();
		// Four steps back from Hair land on Gloves.
		for(int i = 0; i < 4; i++)
		{
			TestScene.Tap("inv_arrows3");
			TestScene.Wait(0.5f);
		}
		Assert.Equal("Gloves", Find<UILabel>("profiletypetitle").text);
		SkinnedMeshRenderer gloves = Find<SkinnedMeshRenderer>("golves");

		// Trying on dresses the model only.
		GameObject gloves01 = View<Props>("profilelistgrid", (props) => props.PropID == "Gloves_01" && props.Own == false);
		Click(gloves01);
		Assert.Equal("Gloves_01_D", gloves.material.mainTexture.name);
		Assert.True(gloves01.transform.Find("iconF").GetComponent<UISprite>().enabled);
		Assert.Equal("Gloves_09", PlayerRow().Gloves);

		// Not owned, coins enough: bought, owned and worn.
		Click(gloves01.transform.Find("btn10").gameObject);
		// Buying leaves 700 coins, and customizationBuy counts the purchase.
		Assert.Equal(700, BoxingSqlite.GetInstance().GetCoins());
		Assert.True(BoxingSqlite.GetInstance().Own("Gloves_01"));
		Assert.Equal("Gloves_01", PlayerRow().Gloves);
		Assert.Equal(1, BoxingAchievement.GetInstance().customizationBuy);

		// Owned: worn, nothing paid.
		Click(View<Props>("profilelistgrid", (props) => props.PropID == "Gloves_09").transform.Find("btn10").gameObject);
		Assert.Equal("Gloves_09", PlayerRow().Gloves);
		Assert.Equal("Gloves_09_D", gloves.material.mainTexture.name);
		Assert.Equal(700, BoxingSqlite.GetInstance().GetCoins());

		// Not owned, too few bucks: nothing changes.
		Click(View<Props>("profilelistgrid", (props) => props.PropID == "Gloves_05").transform.Find("btn10").gameObject);
		Assert.Equal(10, BoxingSqlite.GetInstance().GetBucks());
		Assert.False(BoxingSqlite.GetInstance().Own("Gloves_05"));
		Assert.Equal("Gloves_09", PlayerRow().Gloves);
		Assert.Equal(1, BoxingAchievement.GetInstance().customizationBuy);

		// beltframe01 jumps straight to the Belt type.
		TestScene.Tap("beltframe01");
		Assert.Equal("Belt", Find<UILabel>("profiletypetitle").text);
	}

	[Fact]
	public void TheProfileTutorialStepsThroughItsHintsOnce()
	{
		TestScene.NewData();
		LoadProfile();
		GameObject tutorial = GameObjectPool.GetInstance().Find("UI_Tutorial_Profile");
		Assert.True(Find<UIPanel>("profiletutorialpanel").enabled);
		foreach(string hint in Hints)
		{
			Assert.True(Find<UILabel>(hint).enabled);
			// Each tap, followed by a short wait, hides the current hint. After the fourth,
			// tutorialProfileMain is set and the tutorial object is switched off.
			tutorial.SendMessage("OnTap", new TapGesture());
			TestScene.Wait(0.1f);
			Assert.False(Find<UILabel>(hint).enabled);
		}
		Assert.True(BoxingPref.GetInstance().tutorialProfileMain);
		Assert.False(tutorial.activeInHierarchy);

		// The next visit (the game started again) has no tutorial.
		Engine.Reset();
		// The flag set above survives Engine.Reset, so the reloaded scene keeps the tutorial
		// hidden.
		LoadProfile();
		Assert.False(GameObjectPool.GetInstance().Find("UI_Tutorial_Profile").activeInHierarchy);
	}

	[Fact]
	public void TheGiftSkillsAndRagePunchesOpenFromTheProfile()
	{
		TestScene.NewData();
		// Without the Profile params the gift panel shows. Closing it and tapping next02 with the
		// default name Player opens the profile.
		TestScene.Load("BoxingBoxer", BuildBoxer);
		Assert.True(Shown("tutorialgiftpanel"));
		TestScene.Tap("close_tutorialgift");
		Assert.False(Shown("tutorialgiftpanel"));
		TestScene.Tap("next02");
		Assert.Equal(BoxingUIEpic.CharacterName.BoxerProfile, BoxingUIEpic.GetInstance().potentate.Name);

		// skill01 opens gympanel05 with four punch items. ragepunch01 opens gympanel04 with ten
		// skills and skillIndex 1.
		TestScene.Tap("skill01");
		Assert.True(Shown("gympanel05"));
		Assert.Equal(4, Find<PunchAdapter>("SkillPunch").GetItemCount());

		TestScene.Tap("ragepunch01");
		Assert.True(Shown("gympanel04"));
		Assert.Equal(1, Find<SkillAdapter>("SkillPunch").skillIndex);
		Assert.Equal(10, Find<SkillAdapter>("SkillPunch").GetItemCount());
	}

	[Fact]
	public void AModelShowsALockedBoxerLockedOnlyWhereAsked()
	{
		TestScene.NewData();
		// A bare RenderBoxer with one trunks renderer, set from the first locked boxer in the
		// data.
		RenderBoxer model = TestScene.Make<RenderBoxer>("RenderBoxer1");
		SkinnedMeshRenderer trunks = TestScene.Make<SkinnedMeshRenderer>("trunks", model.gameObject);
		BoxerInfo boxer = BoxingSqlite.GetInstance().GetBoxerInfos().First((info) => info.boxer.Locked);
		model.Set(boxer);
		Assert.Equal(boxer.boxer.Trunks + "_D", trunks.material.mainTexture.name);

		// With setLocked, a locked boxer gets the boxer_locked material. Once Locked is cleared,
		// the trunks texture comes back.
		model.setLocked = true;
		model.Set(boxer);
		Assert.Equal("boxer_locked", trunks.material.name);

		boxer.boxer.Locked = false;
		model.Set(boxer);
		Assert.Equal(boxer.boxer.Trunks + "_D", trunks.material.mainTexture.name);
	}
}
