/*
 * Drives the main menu scene through TestScene taps, frame steps and waits, then checks stored
 * balances, ownership, preferences, achievement counters and the labels a player would read. The
 * builders MainMenu, Skills, Boxers and Locks create the named objects and component wiring the
 * facts tap or find. They also register factories in Engine.Prefabs, so list rows come with the
 * children their buttons live under. Each fact calls TestScene.NewData, loads BoxingMainMenu with
 * one or more builders and sets currency through BoxingSqlite or BoxingPref. It then taps by name,
 * and reads results through Screen and Counter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Jalrinor.Boxing.Achievements;
using Jalrinor.Components;
using Jalrinor.Cs;
using Jalrinor.Events;
using Jalrinor.Excel.Json;
using UnityEngine;
using Xunit;

// The economy as a player meets it in the main menu scene: the coin and buck counters, the shop, the coins and bucks
// screens, energy, the skill popups and the lock prompts.
public class EconomyTests
{
	// Children at the given paths, each (and each parent on the way) with the widgets, button and click that a
	// row's child may carry.
	static void Children(GameObject parent, params string[] paths)
	{
		// Each path is walked one segment at a time, reusing a child of that name or making it.
		// Paths sharing a prefix, such as btn101/nub01 and btn101/coin101, therefore end up under
		// a single btn101 object.
		foreach(string path in paths)
		{
			GameObject at = parent;
			foreach(string part in path.Split('/'))
			{
				Transform child = at.transform.Find(part);
				at = child != null ? child.gameObject : TestScene.Make(part, at);
				at.Get<UISprite>();
				at.Get<UILabel>();
				at.Get<UIImageButton>();
				at.Get<BoxCollider>();
				at.Get<NGUIClick>();
			}
		}
	}

	// A list row made from its prefab; a skill gallery's row is a gallery item showing itself.
	static void Row(string prefab, bool skillItem, params string[] children)
	{
		// The indexer replaces any factory already stored under the path, so only the last Row
		// call for a prefab counts. The lambda runs on each row the game instantiates from that
		// path.
		Engine.Prefabs[prefab] = (go) =>
		{
			if(skillItem)
			{
				go.AddComponent<UISkillItem>().icon = go;
			}
			go.AddComponent<UIStretch>();
			Children(go, children);
		};
	}

	// A popup panel holding a gallery.
	static UIGallery Gallery(string name, string panelName)
	{
		UIPanel panel = TestScene.Make<UIPanel>(panelName);
		// The gallery object is created with the false flag and activated only after uiPanel and
		// displayOffset are set. The one zero offset gives a single display position.
		GameObject go = TestScene.Make(name, panel.gameObject, false);
		UIGallery gallery = go.AddComponent<UIGallery>();
		gallery.uiPanel = panel;
		gallery.displayOffset = new List<Vector3> { Vector3.zero };
		go.SetActive(true);
		return gallery;
	}

	static UIIndicator Indicator(string name)
	{
		UIIndicator indicator = TestScene.Make<UIIndicator>(name);
		// Both indicators register the same prefab path, so calling this twice leaves one factory
		// in place.
		Engine.Prefabs["Prefabs/UI/indicator_item"] = (go) =>
		{
			go.AddComponent<UIIndicatorItem>();
			go.AddComponent<UIAnchor>();
			go.AddComponent<UIStretch>();
		};
		return indicator;
	}

	// The main menu with what the economy shows in it.
	static void MainMenu()
	{
		TestScene.Make("mainmenupanel");
		TestScene.Make("btn_mm_achieve");
		TestScene.Make("btn_mm_dailybonus");
		TestScene.Make("btn_mm_limited");

		// Counter() finds this adapter again by the name CurrencyMain. The energy button's
		// BoxCollider is the one the refill fact expects to be disabled at full energy.
		UICurrencyCountAdapter counter = TestScene.Make<UICurrencyCountAdapter>("CurrencyMain");
		counter.coinsCount = TestScene.Make<UILabel>("coinsCount", counter.gameObject);
		counter.cashCount = TestScene.Make<UILabel>("cashCount", counter.gameObject);
		counter.energyCount = TestScene.Make<UILabel>("energyCount", counter.gameObject);
		counter.energyBtn = TestScene.Button("btn_energy", counter.gameObject);
		counter.energyBtn.AddComponent<UISprite>();
		counter.energyBtn.AddComponent<BoxCollider>();

		// The shop: specials and rings pages, and the toggle between them.
		GameObject shop = TestScene.Make("shopspecialpanel", null, false);
		// Both list adapters sit on the one _UI_Shop object and fill separate tables under the
		// shop panel. The facts tap the toggle buttons btn_special and btn_rings to switch which
		// drag area is active.
		UIShopSpecialListAdapter specials = TestScene.Make<UIShopSpecialListAdapter>("_UI_Shop");
		specials.uiTable = TestScene.Make<UITable>("specialgrid", TestScene.Make("specialdrag", shop));
		UIShopRingListAdapter rings = specials.gameObject.AddComponent<UIShopRingListAdapter>();
		rings.uiTable = TestScene.Make<UITable>("ringgrid", TestScene.Make("ringdrag", shop));
		UISpecialRingToggle toggle = TestScene.Make<UISpecialRingToggle>("SpecialRingToggle", shop);
		toggle.state1 = TestScene.Button("btn_special", toggle.gameObject);
		toggle.state1.AddComponent<UIImageButton>();
		toggle.state2 = TestScene.Button("btn_rings", toggle.gameObject);
		toggle.state2.AddComponent<UIImageButton>();
		toggle.state1Text = TestScene.Make<UILabel>("special", toggle.gameObject);
		toggle.state2Text = TestScene.Make<UILabel>("rings", toggle.gameObject);
		// btn101 is the child TapRow clicks in the shop facts. nub01, coin101 and money101 share
		// it as a parent.
		Row("Prefabs/UI/shop_item", false, "title01", "description01", "btn101/nub01", "btn101/coin101", "btn101/money101",
			"frame002", "leather", "special01", "check", "hot01");
		Row("Prefabs/UI/shopring_item", false, "btn101/nub01", "btn101/coin101", "btn101/money101", "special01", "check");

		// The coins and bucks screens: six pack slots.
		UICurrencyAdapter packs = TestScene.Make<UICurrencyAdapter>("Currency", TestScene.Make("buckspanel", null, false));
		packs.title = TestScene.Make<UILabel>("title", packs.gameObject);
		for(int i = 0; i < 6; i++)
		{
			GameObject slot = TestScene.Make("pack" + i, packs.gameObject);
			Children(slot, "coin21", "txt11");
			Children(slot, "btn_buycurrency/txt12", "btn_buycurrency/coin11", "btn_buycurrency/money11");
			packs.itemViews.Add(slot);
		}

		// The energy popup with its refill countdown.
		UIEnergyAdapter energy = TestScene.Make<UIEnergyAdapter>("energypanel");
		energy.energyTime = TestScene.Make<UILabel>("energytime", energy.gameObject);
		// Hidden after setup. The energy facts expect it to become active when a fight is started
		// with no energy.
		energy.gameObject.SetActive(false);
	}

	// The boxer's rage punch and skill popups, and the skill slot lock.
	static void Skills()
	{
		SkillPunchAdapter skillPunch = TestScene.Make<SkillPunchAdapter>("SkillPunch");
		skillPunch.punchIcon = TestScene.Make<UISprite>("ragepunch01", skillPunch.gameObject);
		skillPunch.skill1Icon = TestScene.Make<UISprite>("skill01", skillPunch.gameObject);
		skillPunch.skill2Icon = TestScene.Make<UISprite>("skill02", skillPunch.gameObject);
		skillPunch.skill1Add = TestScene.Make<UISprite>("ragepunch01_add", skillPunch.gameObject);
		skillPunch.skill2Add = TestScene.Make<UISprite>("ragepunch02_add", skillPunch.gameObject);
		skillPunch.skill2Lock = TestScene.Make<UISprite>("ragepunch02_lock", skillPunch.gameObject);
		// SkillAdapter and PunchAdapter sit on the same SkillPunch object as SkillPunchAdapter.
		// That is why the slot-unlock fact finds SkillAdapter under the name SkillPunch. Each
		// adapter's panel is its gallery's own uiPanel.
		SkillAdapter skills = skillPunch.gameObject.AddComponent<SkillAdapter>();
		skills.uiGallery = Gallery("skill_uigallery", "gympanel04");
		skills.panel = skills.uiGallery.uiPanel;
		PunchAdapter punches = skillPunch.gameObject.AddComponent<PunchAdapter>();
		punches.uiGallery = Gallery("punch_uigallery", "gympanel05");
		punches.panel = punches.uiGallery.uiPanel;
		Indicator("skill_indicator");
		Indicator("punch_indicator");
		// btn31 is the buy button the skill facts tap on each gallery row. Skill rows and punch
		// rows differ only by frame71.
		Row("Prefabs/UI/skill_item", true, "btn31", "txt31", "txt32", "txt50", "txt51", "skill101", "coin11", "money11");
		Row("Prefabs/UI/punch_item", true, "btn31", "txt31", "txt32", "txt50", "txt51", "skill101", "coin11", "money11",
			"frame71");
		TestScene.Make("skilllockedpanel", null, false);
	}

	// The boxer selection: both selectors with the boxers they show and their lock icons.
	static void Boxers()
	{
		for(int i = 1; i <= 2; i++)
		{
			// Indices 1 and 2 give two selectors, two boxers and the icons lock01 and lock02. The
			// lock fact expects lock02 hidden once selector 2's boxer is bought.
			TestScene.Make<UIPlayerSelector>("UIPlayer" + i).gameObject.AddComponent<SelectBoxerAdapter>();
			GameObject player = TestScene.Make("player" + i);
			player.AddComponent<Animation>();
			player.AddComponent<InitializerBoxer>();
			TestScene.Make("lock0" + i);
		}
	}

	// The ring gallery of the ring selection and the career gallery of the career map, with the lock prompts.
	static void Locks()
	{
		// The ring selection root starts inactive and is activated only after its gallery,
		// indicator, choosers and scene_item factory are in place.
		GameObject rings = TestScene.Make("Scene", null, false);
		SceneAdapter sceneAdapter = rings.AddComponent<SceneAdapter>();
		sceneAdapter.uiGallery = Gallery("scene_uigallery", "selectringpanel");
		sceneAdapter.indicator = Indicator("scene_indicator");
		sceneAdapter.roundTime = new SceneAdapter.MinuteChooser { text = TestScene.Make<UILabel>("roundtime", rings) };
		sceneAdapter.roundCount = new SceneAdapter.ArrayChooser { text = TestScene.Make<UILabel>("roundcount", rings) };
		Engine.Prefabs["Prefabs/UI/scene_item"] = (go) =>
		{
			go.AddComponent<UISceneItem>().icon = go;
			go.AddComponent<UIGalleryItem>();
			// The row's UISprite is what the lock fact checks: not white while the ring is locked,
			// white once it is bought.
			go.AddComponent<UISprite>();
			Children(go, "locked");
		};
		rings.SetActive(true);

		CareerAdapter careers = TestScene.Make<CareerAdapter>("Career");
		careers.uiGallery = Gallery("career_uigallery", "careermappanel");
		Engine.Prefabs["Prefabs/UI/career_item"] = (go) =>
		{
			UICareerItem item = go.AddComponent<UICareerItem>();
			item.icon = go;
			item.title = go;
			Children(go, "careerTitle", "careerIcon/flash", "careerIcon/locked");
		};

		// The three lock handlers share one object. Their panels start inactive and the facts
		// check them opening.
		GameObject handlers = TestScene.Make("LockedHandlers");
		handlers.AddComponent<UIHandlerLockedBoxer>();
		handlers.AddComponent<UIHandlerLockedScene>();
		handlers.AddComponent<UIHandlerLockedCareer>();
		TestScene.Make("lockedboxerpanel", null, false);
		TestScene.Make("ringlockedpanel", null, false);
		TestScene.Make("careerlockedpanel", null, false);
	}

	// A tap on a list row's button.
	static void TapRow(Transform list, int index, string button)
	{
		// The row is picked by child index, so the order the adapter builds rows in decides which
		// item a tap buys. Engine.Step then runs one frame before the caller's checks.
		list.GetChild(index).Find(button).gameObject.SendMessage("OnClick");
		Engine.Step();
	}

	static string Screen()
	{
		// The name of BoxingUIEpic's current potentate. The facts compare it with Shop,
		// CurrencyCoins and CurrencyBucks to tell which screen is showing.
		return BoxingUIEpic.GetInstance().potentate.Name;
	}

	static UICurrencyCountAdapter Counter()
	{
		return GameObjectPool.GetInstance().FindComponent<UICurrencyCountAdapter>("CurrencyMain");
	}

	[Fact]
	public void BuyingARingChargesItsOwnCurrencyAndUnlocksIt()
	{
		TestScene.NewData();
		TestScene.Load("BoxingMainMenu", MainMenu);
		BoxingSqlite.GetInstance().SetCoins(2000);
		// btn22 is the coins button, as the real-money fact shows by the title Coins. btn12 then
		// leads to Shop, and the two-second wait lets the screen change before its name is read.
		TestScene.Tap("btn22");
		TestScene.Tap("btn12");
		TestScene.Wait(2f);
		Assert.Equal("Shop", Screen());

		TestScene.Tap("btn_rings");
		Assert.False(GameObjectPool.GetInstance().Find("specialdrag").active);
		Transform rows = GameObjectPool.GetInstance().Find("ringgrid").transform;
		// Five ring rows. Index 1 buys Scene_2 and index 2 buys Scene_3, as the balance checks
		// below show.
		Assert.Equal(5, rows.childCount);
		TapRow(rows, 1, "btn101");

		// Scene_2 costs 2000 coins: the whole balance.
		Assert.Equal(0, BoxingSqlite.GetInstance().GetCoins());
		// Bucks stay at the seeded 10, since a coin-priced ring touches only coins. The counter
		// label reads the new 0 at once.
		Assert.Equal(10, BoxingSqlite.GetInstance().GetBucks());
		Assert.False(BoxingSqlite.GetInstance().GetScene("Scene_2").Locked);
		Assert.Equal(1, BoxingAchievement.GetInstance().shopRingBuy);
		Assert.Equal("0", Counter().coinsCount.text);

		// Scene_3 (4000 coins) is beyond the balance: nothing changes and the coins screen opens.
		TapRow(rows, 2, "btn101");
		Assert.Equal(0, BoxingSqlite.GetInstance().GetCoins());
		Assert.True(BoxingSqlite.GetInstance().GetScene("Scene_3").Locked);
		Assert.Equal(1, BoxingAchievement.GetInstance().shopRingBuy);
		// The failed buy leaves shopRingBuy at 1 and switches to the coins screen only after a
		// delay, so the name is read after the wait.
		TestScene.Wait(2f);
		Assert.Equal("CurrencyCoins", Screen());
	}

	[Fact]
	public void EachShopSpecialTakesItsEffect()
	{
		TestScene.NewData();
		TestScene.Load("BoxingMainMenu", MainMenu);
		// 280 bucks is exactly the price of all six specials together, since the balance is 0
		// after the last one and every special ends up owned.
		BoxingSqlite.GetInstance().SetBucks(280);
		TestScene.Tap("btn21");
		TestScene.Tap("btn12");
		TestScene.Wait(2f);
		Assert.False(GameObjectPool.GetInstance().Find("ringdrag").active);

		Transform rows = GameObjectPool.GetInstance().Find("specialgrid").transform;
		Assert.Equal(6, rows.childCount);
		for(int i = 0; i < 6; i++)
		{
			TapRow(rows, i, "btn101");
		}

		Assert.Equal(0, BoxingSqlite.GetInstance().GetBucks());
		Assert.Equal("0", Counter().cashCount.text);
		Assert.Equal(6, BoxingAchievement.GetInstance().shopSpecialBuy);
		Assert.All(BoxingSqlite.GetInstance().GetShopSpectials(), (prop) => Assert.True(prop.Own));
		BoxingPref pref = BoxingPref.GetInstance();
		// Each special's effect lands in BoxingPref: play reward coefficient 2, energy max 10,
		// training times 2, two sandbag sessions and training cost coefficient 0.5.
		Assert.Equal(2f, pref.coefPlayReward);
		Assert.Equal(10, pref.energyMax);
		Assert.Equal(2, pref.coefTrainingTimes);
		Assert.Equal(2, pref.gymSandbagCount);
		Assert.Equal(0.5f, pref.coefTrainingCost);
		IEnumerable<Props> gear = BoxingSqlite.GetInstance().SelectAll<Props>()
			.Where((prop) => prop.PropType.Contains("1_Customization"));
		// Customization props, skills and rage punches all end up owned after the six buys.
		Assert.All(gear, (prop) => Assert.True(prop.Own));
		Assert.All(BoxingSqlite.GetInstance().GetSkills(), (skill) => Assert.True(skill.Own));
		Assert.All(BoxingSqlite.GetInstance().GetRagePunchs(), (punch) => Assert.True(punch.Own));
	}

	[Fact]
	public void BuyingASkillOrRagePunchOwnsAndEquipsIt()
	{
		TestScene.NewData();
		Player player = BoxingSqlite.GetInstance().GetPlayer();
		player.Skill1 = "0.0";
		BoxingSqlite.GetInstance().InsertOrUpdate(player);
		// Skill1 is rewritten before the scene loads. skillLocked is cleared so tapping slot 2
		// opens the skill gallery rather than the SkillLocked prompt, which the next fact covers.
		BoxingPref.GetInstance().skillLocked = false;
		TestScene.Load("BoxingMainMenu", () => { MainMenu(); Skills(); });
		// 3000 coins covers Skill_1 at 1000 and Skill_2 at 2000 exactly, so the balance reads 2000
		// and then 0.
		BoxingSqlite.GetInstance().SetCoins(3000);

		// Slot 2: Skill_1 for 1000 coins; slot 1 is empty, so not yet two skills.
		TestScene.Tap("ragepunch02");
		TapRow(GameObjectPool.GetInstance().Find("skill_uigallery").transform, 0, "btn31");
		Assert.Equal(2000, BoxingSqlite.GetInstance().GetCoins());
		Assert.True(BoxingSqlite.GetInstance().GetSkills()[0].Own);
		Assert.Equal("Skill_1", BoxingSqlite.GetInstance().GetPlayer().Skill2);
		Assert.Equal(1, BoxingAchievement.GetInstance().skillBuy);
		// skillCount is 0 with one slot filled and 2 once both slots are, while skillBuy counts
		// each purchase, 1 then 2.
		Assert.Equal(0, BoxingAchievement.GetInstance().skillCount);

		// Slot 1: Skill_2 for 2000 coins fills both slots.
		TestScene.Tap("ragepunch01");
		TapRow(GameObjectPool.GetInstance().Find("skill_uigallery").transform, 1, "btn31");
		Assert.Equal(0, BoxingSqlite.GetInstance().GetCoins());
		Assert.Equal("Skill_2", BoxingSqlite.GetInstance().GetPlayer().Skill1);
		Assert.Equal(2, BoxingAchievement.GetInstance().skillBuy);
		Assert.Equal(2, BoxingAchievement.GetInstance().skillCount);

		// RagePunch_2 for 20 bucks is more than the 10 there are; RagePunch_2 for 10 after a top-up.
		TestScene.Tap("skill01");
		Transform punches = GameObjectPool.GetInstance().Find("punch_uigallery").transform;
		TapRow(punches, 1, "btn31");
		Assert.False(BoxingSqlite.GetInstance().GetRagePunchs()[1].Own);
		Assert.Equal("RagePunch_1", BoxingSqlite.GetInstance().GetPlayer().PowerPunch);
		// After the first tap with 10 bucks, row 1 is still unowned. Topping up to 20 lets the
		// same row succeed, spend all 20 and set PowerPunch. ragePunchBuy counts only the
		// successful buy.
		BoxingSqlite.GetInstance().SetBucks(20);
		TapRow(punches, 1, "btn31");
		Assert.Equal(0, BoxingSqlite.GetInstance().GetBucks());
		Assert.True(BoxingSqlite.GetInstance().GetRagePunchs()[1].Own);
		Assert.Equal("RagePunch_2", BoxingSqlite.GetInstance().GetPlayer().PowerPunch);
		Assert.Equal(1, BoxingAchievement.GetInstance().ragePunchBuy);
	}

	[Fact]
	public void TheSecondSkillSlotIsUnlockedWithBucks()
	{
		TestScene.NewData();
		TestScene.Load("BoxingMainMenu", () => { MainMenu(); Skills(); });
		// 9 bucks is one short of the 10 the unlock takes below. The prompt opens, but the unlock
		// fails, skillLocked stays true and the bucks screen follows after a delay.
		BoxingSqlite.GetInstance().SetBucks(9);
		TestScene.Tap("ragepunch02");
		Assert.Equal("SkillLocked", BoxingUIEpic.GetInstance().potentate.minister.Name);

		TestScene.Tap("btn_skilllocked");
		Assert.True(BoxingPref.GetInstance().skillLocked);
		Assert.Equal(9, BoxingSqlite.GetInstance().GetBucks());
		TestScene.Wait(2f);
		Assert.Equal("CurrencyBucks", Screen());

		BoxingSqlite.GetInstance().SetBucks(10);
		TestScene.Tap("ragepunch02");
		TestScene.Tap("btn_skilllocked");
		Assert.False(BoxingPref.GetInstance().skillLocked);
		Assert.Equal(0, BoxingSqlite.GetInstance().GetBucks());
		Assert.Equal("Skill", BoxingUIEpic.GetInstance().potentate.minister.Name);
		// After the unlock, the SkillAdapter is on slot 2, the slot that was tapped, and the Skill
		// popup replaces the prompt.
		Assert.Equal(2, GameObjectPool.GetInstance().FindComponent<SkillAdapter>("SkillPunch").skillIndex);
	}

	[Fact]
	public void LockPromptsBuyTheBoxerTheRingAndTheCareer()
	{
		TestScene.NewData();
		TestScene.Load("BoxingMainMenu", () => { MainMenu(); Boxers(); Locks(); });
		GameObjectPool pool = GameObjectPool.GetInstance();

		// Boxer_12 (1600 coins) picked as the opponent: the fight waits for its lock prompt and spends no energy.
		pool.FindComponent<UIPlayerSelector>("UIPlayer2").Goto(12);
		TestScene.Tap("fight01");
		Assert.Equal("BoxerLocked", BoxingUIEpic.GetInstance().potentate.minister.Name);
		Assert.True(pool.Find("lockedboxerpanel").active);
		Assert.Equal(5, BoxingPref.GetInstance().energyCurrent);
		// 5600 coins is Boxer_12's 1600 plus Scene_3's 4000. Both lock purchases below together
		// leave exactly 0.
		BoxingSqlite.GetInstance().SetCoins(5600);
		TestScene.Tap("btn_lockedboxer");
		// A successful buy leaves no minister, unlocks Boxer_12 in the database and hides lock02.
		Assert.Null(BoxingUIEpic.GetInstance().potentate.minister);
		Assert.False(BoxingSqlite.GetInstance().GetBoxer("Boxer_12").Locked);
		Assert.False(pool.Find("lock02").active);

		// Scene_3 (4000 coins) from the ring selection.
		pool.FindComponent<UIGallery>("scene_uigallery").currentIndex = 2;
		UISprite ring = pool.Find("scene_uigallery").transform.GetChild(2).GetComponent<UISprite>();
		Assert.NotEqual(Color.white, ring.color);
		TestScene.Tap("btn_ss_next");
		Assert.Equal("SceneLocked", BoxingUIEpic.GetInstance().potentate.minister.Name);
		TestScene.Tap("btn_lockedring");
		Assert.False(BoxingSqlite.GetInstance().GetScene("Scene_3").Locked);
		Assert.Equal(Color.white, ring.color);
		Assert.Equal(0, BoxingSqlite.GetInstance().GetCoins());

		// Career_2 (20 bucks, with Boxer_11 and Scene_2) from the career map: first with 10 bucks, which opens the
		// bucks screen.
		pool.FindComponent<UIGallery>("career_uigallery").currentIndex = 1;
		UISprite career = pool.Find("career_uigallery").transform.GetChild(1).Find("careerIcon").GetComponent<UISprite>();
		Assert.NotEqual(Color.white, career.color);
		TestScene.Tap("career_next");
		Assert.Equal("CareerLocked", BoxingUIEpic.GetInstance().potentate.minister.Name);
		TestScene.Tap("btn_lockedcareer");
		// With too few bucks the career stays Unavailable and the balance keeps its 10.
		Assert.Equal("Unavailable", BoxingSqlite.GetInstance().GetCareers()[1].State);
		Assert.Equal(10, BoxingSqlite.GetInstance().GetBucks());
		TestScene.Wait(2f);
		Assert.Equal("CurrencyBucks", Screen());

		// 20 bucks pays exactly. The career becomes Available and also unlocks Scene_2 and
		// Boxer_11, and its icon turns white.
		BoxingSqlite.GetInstance().SetBucks(20);
		TestScene.Tap("career_next");
		TestScene.Tap("btn_lockedcareer");
		Assert.Equal(0, BoxingSqlite.GetInstance().GetBucks());
		Assert.Equal("Available", BoxingSqlite.GetInstance().GetCareers()[1].State);
		Assert.False(BoxingSqlite.GetInstance().GetScene("Scene_2").Locked);
		Assert.False(BoxingSqlite.GetInstance().GetBoxer("Boxer_11").Locked);
		Assert.Equal(Color.white, career.color);
	}

	[Fact]
	public void AFightSpendsOneEnergyOrOpensTheEnergyPopupAtNone()
	{
		TestScene.NewData();
		// Energy is zeroed before the load, so the first fight01 finds none. The blocked fight
		// leaves playedCount at 0.
		BoxingPref.GetInstance().energyCurrent = 0;
		TestScene.Load("BoxingMainMenu", () => { MainMenu(); Boxers(); });

		TestScene.Tap("fight01");
		Assert.Equal("Energy", BoxingUIEpic.GetInstance().potentate.minister.Name);
		Assert.True(GameObjectPool.GetInstance().Find("energypanel").active);
		Assert.Equal(0, BoxingPref.GetInstance().playedCount);

		// The fight leaves the scene: the counter is read as it was drawn last.
		UILabel energyCount = Counter().energyCount;
		BoxingPref.GetInstance().energyCurrent = 5;
		TestScene.Tap("fight01");
		// One fight takes energy from 5 to 4 and stamps energyTime, and the counter shows current
		// over max as 4/5.
		Assert.Equal(4, BoxingPref.GetInstance().energyCurrent);
		Assert.True(BoxingPref.GetInstance().energyTime > 0);
		Assert.Equal(1, BoxingPref.GetInstance().playedCount);
		Assert.Equal("4/5", energyCount.text);
	}

	[Fact]
	public void EnergyIsRefilledForBucksOrTheBucksScreenOpens()
	{
		TestScene.NewData();
		// With 1 energy and 5 bucks, the refill takes all 5 bucks and brings energy to the max of
		// 5.
		BoxingPref.GetInstance().energyCurrent = 1;
		TestScene.Load("BoxingMainMenu", MainMenu);
		BoxingSqlite.GetInstance().SetBucks(5);

		TestScene.Tap("btn_energy");
		TestScene.Tap("btn_energybuy");
		Assert.Equal(5, BoxingPref.GetInstance().energyCurrent);
		Assert.Equal(0, BoxingSqlite.GetInstance().GetBucks());
		Assert.Equal("5/5", Counter().energyCount.text);
		// At full energy the energy button's collider is disabled, so the button no longer takes
		// taps.
		Assert.False(Counter().energyBtn.GetComponent<BoxCollider>().enabled);

		BoxingPref.GetInstance().energyCurrent = 1;
		// 4 bucks is one short. Energy and bucks stay as they are, and after a delay the bucks
		// screen opens.
		BoxingSqlite.GetInstance().SetBucks(4);
		TestScene.Tap("btn_energy");
		TestScene.Tap("btn_energybuy");
		Assert.Equal(1, BoxingPref.GetInstance().energyCurrent);
		Assert.Equal(4, BoxingSqlite.GetInstance().GetBucks());
		TestScene.Wait(2f);
		Assert.Equal("CurrencyBucks", Screen());
	}

	[Fact]
	public void EnergyComesBackOnePerIntervalAndTheCountdownStopsWhenFull()
	{
		TestScene.NewData();
		BoxingPref pref = BoxingPref.GetInstance();
		pref.energyCurrent = 3;
		// energyTime is moved 900001 ms into the past. From 3 energy this gives exactly one point,
		// 4, and a countdown starting at 00:14:. That fits a 900000 ms (15 minute) interval passed
		// by 1 ms.
		pref.energyTime = GymAdapter.UnixTimeNow() - 900001L;
		TestScene.Load("BoxingMainMenu", MainMenu);

		TestScene.Tap("btn_energy");
		TestScene.Wait(0.1f);
		Assert.Equal(4, pref.energyCurrent);
		Assert.Equal("4/5", Counter().energyCount.text);
		UILabel countdown = GameObjectPool.GetInstance().FindComponent<UILabel>("energytime");
		Assert.StartsWith("00:14:", countdown.text);

		// The last point: the countdown ends there.
		pref.energyTime = GymAdapter.UnixTimeNow() - 900001L;
		// The UPDATE event makes the energy logic run again without another tap. Energy reaches
		// the max of 5 and the countdown label reads 00:00.
		EventManager.GetInstance().Post(new BoxingUIHandler.EnergyEvent(BoxingUIHandler.EnergyEvent.UPDATE));
		TestScene.Wait(0.1f);
		Assert.Equal(5, pref.energyCurrent);
		Assert.Equal("00:00", countdown.text);
	}

	[Fact]
	public void RealMoneyPacksAreOnlyAskedForAndCreditedOnPurchaseSuccess()
	{
		TestScene.NewData();
		// Platform.Purchases collects the product indices requested. Clearing it keeps requests
		// from earlier facts out of the checks below.
		Platform.Purchases.Clear();
		TestScene.Load("BoxingMainMenu", MainMenu);
		// The pack is credited only when RaisePurchaseSuccess is called on this added
		// UnityHandler. The tap alone only records the request.
		UnityHandler billing = BoxingUnityHandler.GetInstance().gameObject.AddComponent<UnityHandler>();
		UICurrencyAdapter packs = GameObjectPool.GetInstance().FindComponent<UICurrencyAdapter>("Currency");

		TestScene.Tap("btn21");
		Assert.Equal("Bucks", packs.title.text);
		packs.itemViews[2].transform.Find("btn_buycurrency").gameObject.SendMessage("OnClick");
		Engine.Step();
		// Slot 2 on the bucks screen requests product 8, and bucks stay at 10 until success.
		// Success adds 60, giving 70.
		Assert.Equal(new[] { 8 }, Platform.Purchases);
		Assert.Equal(10, BoxingSqlite.GetInstance().GetBucks());
		billing.RaisePurchaseSuccess(8);
		Assert.Equal(70, BoxingSqlite.GetInstance().GetBucks());
		Assert.Equal("70", Counter().cashCount.text);

		TestScene.Tap("btn22");
		Assert.Equal("Coins", packs.title.text);
		packs.itemViews[0].transform.Find("btn_buycurrency").gameObject.SendMessage("OnClick");
		Engine.Step();
		// Coin slot 0 requests product 0. Success adds 1000 to the seeded 1000, and the counter
		// writes 2000 with a thousands separator.
		Assert.Equal(new[] { 8, 0 }, Platform.Purchases);
		Assert.Equal(1000, BoxingSqlite.GetInstance().GetCoins());
		billing.RaisePurchaseSuccess(0);
		Assert.Equal(2000, BoxingSqlite.GetInstance().GetCoins());
		Assert.Equal("2,000", Counter().coinsCount.text);
	}
}
