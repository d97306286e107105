/*
 * Tests the boxing main menu by building its scene objects by hand through TestScene, loading the
 * scene, then driving it with taps, queued key presses, waits and engine steps. Each test starts
 * from TestScene.NewData, and most then call LoadMainMenu, which clears firstOpen before loading
 * the scene that BuildMainMenu builds. Assertions read back active flags, BoxingPref values,
 * playing sounds and the BoxingUIEpic screen stack. The helpers Active and Potentate look objects
 * up through GameObjectPool and BoxingUIEpic, so they only work once a scene holding those objects
 * is loaded. Some tests also swap Console.Out or subscribe to Engine.SceneLoaded to see side
 * effects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Jalrinor.Scenes;
using UnityEngine;
using Xunit;

// The main menu's screens and popups, its scene changes, and the screen flow under them.
public class MenuTests
{
	// BoxingMainMenu as its scene holds it: the menu, the popups and the options screen (hidden), the help gallery
	// with its item prefab.
	static void BuildMainMenu()
	{
		GameObject menu = TestScene.Make("mainmenupanel");
		// btn_mm_achieve must be here: the back-key test checks that it is active before Escape
		// opens the quit popup.
		foreach(string name in new[] { "btn_mm_achieve", "btn_mm_dailybonus", "btn_mm_limited" })
		{
			TestScene.Make(name, menu);
		}
		// Each guide gets a sprite and a label named with a _txt suffix, for example
		// btn_mm_gym_guide and btn_mm_gym_guide_txt.
		foreach(string guide in new[] { "btn_mm_quickplay_guide", "btn_mm_gym_guide" })
		{
			TestScene.Make<UISprite>(guide, menu);
			TestScene.Make<UILabel>(guide + "_txt", menu);
		}
		// The daily bonus badge, checked on each return to the menu.
		UIDailyBonusAdapter dailyBonus = TestScene.Make<UIDailyBonusAdapter>("DailyBonus", menu);
		// The badge's count sprite and label are set by hand, since no inspector fills these
		// fields here.
		dailyBonus.countBg = TestScene.Make<UISprite>("dailybonus_count_bg", menu);
		dailyBonus.countLabel = TestScene.Make<UILabel>("dailybonus_count", menu);
		// These are created with the false flag, which per the comment above keeps them hidden
		// until their buttons are tapped.
		TestScene.Make("creditspanel", null, false);
		TestScene.Make("quitgamepanel", null, false);
		TestScene.Make("careermappanel", null, false);
		GameObject options = TestScene.Make("optionspanel", null, false);
		foreach(string name in new[] { "MusicToggle", "SoundToggle" })
		{
			// The On and Off children become state1 and state2; the options test reads
			// MusicToggleOn and MusicToggleOff to see which state is showing.
			UIBoxingToggle toggle = TestScene.Make<UIBoxingToggle>(name, options);
			toggle.state1 = TestScene.Make(name + "On", toggle.gameObject);
			toggle.state2 = TestScene.Make(name + "Off", toggle.gameObject);
		}
		GameObject help = TestScene.Make("helppanel", null, false);
		TestScene.Make<UILabel>("help_content", help);
		UIPanel itemPanel = TestScene.Make<UIPanel>("help_item_panel", help);
		UIGallery gallery = TestScene.Make<UIGallery>("help_item_uigallery", itemPanel.gameObject);
		// The gallery and the adapter share one item panel, and the gallery gets a single zero
		// display offset.
		gallery.uiPanel = itemPanel;
		gallery.displayOffset.Add(Vector3.zero);
		HelpAdapter adapter = TestScene.Make<HelpAdapter>("Help", help);
		adapter.uiGallery = gallery;
		adapter.panel = itemPanel;
		// The help item prefab is a factory keyed by resource path. Each instance gets sprite,
		// layout and gallery-item components, plus a UIHelpItem whose icon is a child object.
		Engine.Prefabs["Prefabs/UI/help_item"] = item =>
		{
			item.AddComponent<UISprite>();
			item.AddComponent<UIAnchor>();
			item.AddComponent<UIStretch>();
			item.AddComponent<UIGalleryItem>();
			item.AddComponent<UIHelpItem>().icon = TestScene.Make("icon", item);
		};
	}

	// The menu after its intro: firstOpen clear, so the menu runs its own top/bottom chain and shows btn_mm_achieve.
	static void LoadMainMenu()
	{
		// Clearing firstOpen before the load takes the path after the intro. The suppress test
		// loads without this, so firstOpen stays as NewData left it.
		BoxingMem.GetInstance().firstOpen = false;
		TestScene.Load("BoxingMainMenu", BuildMainMenu);
	}

	static bool Active(string name)
	{
		// The name must belong to an object in the loaded scene, such as one that BuildMainMenu
		// made.
		return GameObjectPool.GetInstance().Find(name).active;
	}

	static string Potentate()
	{
		// This is the name of the screen at the top of BoxingUIEpic, for example Options after
		// btn_options is tapped.
		return BoxingUIEpic.GetInstance().potentate.Name;
	}

	[Fact]
	public void OptionsTogglesSaveAndApplyMusicAndSound()
	{
		TestScene.NewData();
		LoadMainMenu();
		Assert.True(SoundManager.GetInstance().IsPlaying("m_startmenu"));

		// Opening options swaps screens. The menu panel hides, and the music toggle shows On
		// because fresh data starts with the menu theme playing.
		TestScene.Tap("btn_options");
		Assert.Equal("Options", Potentate());
		Assert.True(Active("optionspanel"));
		Assert.False(Active("mainmenupanel"));
		Assert.True(Active("MusicToggleOn"));

		// bg103 turns music off and bg104 turns it on. The tap both saves musicOn and stops or
		// restarts m_startmenu.
		TestScene.Tap("bg103");
		Assert.False(BoxingPref.GetInstance().musicOn);
		Assert.False(SoundManager.GetInstance().IsPlaying("m_startmenu"));
		Assert.True(Active("MusicToggleOff"));

		// An effect is started first, so the test can show that turning sound off stops effects
		// that are already playing.
		SoundManager.GetInstance().PlayEffect("fx_button");
		TestScene.Tap("bg102");
		Assert.False(BoxingPref.GetInstance().soundOn);
		Assert.False(SoundManager.GetInstance().IsPlaying("fx_button"));

		TestScene.Tap("bg104");
		Assert.True(BoxingPref.GetInstance().musicOn);
		Assert.True(SoundManager.GetInstance().IsPlaying("m_startmenu"));
		// Music goes off again, so both preferences are off before the reset reads them back.
		TestScene.Tap("bg103");

		// Read back from the saved preferences.
		Engine.Reset();
		Assert.False(BoxingPref.GetInstance().musicOn);
		Assert.False(BoxingPref.GetInstance().soundOn);
	}

	[Fact]
	public void HelpArrowsTurnThePagesAndTheText()
	{
		TestScene.NewData();
		LoadMainMenu();
		UIGallery gallery = GameObjectPool.GetInstance().FindComponent<UIGallery>("help_item_uigallery");
		UILabel content = GameObjectPool.GetInstance().FindComponent<UILabel>("help_content");

		// The half-second wait lets the help panel open and fill its first page.
		TestScene.Tap("btn_help");
		TestScene.Wait(0.5f);
		Assert.True(Active("helppanel"));
		Assert.Equal("Help 1", content.text);

		// arrows01_help moves one page forward and inv_arrows03_help one page back. Pages 0, 1 and
		// 2 show Help 1 to Help 3. Each one-second wait lets the scroll finish before the index
		// and text are read.
		TestScene.Tap("arrows01_help");
		TestScene.Wait(1f);
		Assert.Equal(1, gallery.currentIndex);
		Assert.Equal("Help 2", content.text);
		TestScene.Tap("arrows01_help");
		TestScene.Wait(1f);
		Assert.Equal(2, gallery.currentIndex);
		Assert.Equal("Help 3", content.text);
		TestScene.Tap("inv_arrows03_help");
		TestScene.Wait(1f);
		Assert.Equal(1, gallery.currentIndex);
		Assert.Equal("Help 2", content.text);

		// A drag of a few pixels snaps back to its page; one of more than a tenth of a page turns it.
		foreach(float drag in new[] { 3f, Screen.width / 2f })
		{
			// Press, drag left and release, in the order a touch sends them. Starting on page 1,
			// the 3-pixel drag leaves it on 1 and the half-screen drag moves it to 2.
			gallery.SendMessage("OnPress", true);
			gallery.SendMessage("OnDrag", new Vector2(-drag, 0f));
			gallery.SendMessage("OnPress", false);
			TestScene.Wait(1f);
		}
		Assert.Equal(2, gallery.currentIndex);

		TestScene.Tap("close_help");
		Assert.False(Active("helppanel"));
	}

	[Fact]
	public void CreditsOpenAndCloseRateAndMoreGamesReachTheStore()
	{
		TestScene.NewData();
		LoadMainMenu();

		TestScene.Tap("btn_credits");
		Assert.True(Active("creditspanel"));
		TestScene.Tap("close_credits");
		Assert.False(Active("creditspanel"));

		// Console.Out is swapped for a StringWriter so the AppHelper calls made by the two taps
		// can be read. The finally block restores the real writer even if a tap throws.
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			TestScene.Tap("rate01");
			TestScene.Tap("btn_moregames");
		}
		finally
		{
			Console.SetOut(console);
		}
		Assert.Contains("AppHelper.Rate(com.example.boxinghero)", log.ToString());
		Assert.Contains("AppHelper.MoreGames()", log.ToString());
	}

	[Fact]
	public void PlayButtonsSetTheParamsAndLoadTheTargetThroughLoading()
	{
		// Each row gives a button, the scene it must end in and the SceneType that scene's params
		// must carry. Profile and gym both lead to BoxingBoxer.
		var buttons = new[]
		{
			new { Button = "btn_mm_quickplay", Scene = "BoxingSelectBoxer", Type = SceneType.QuickPlay },
			new { Button = "btn_mm_profile", Scene = "BoxingBoxer", Type = SceneType.Profile },
			new { Button = "btn_mm_gym", Scene = "BoxingBoxer", Type = SceneType.Gym },
		};
		foreach(var b in buttons)
		{
			// Each button gets fresh data and a freshly loaded menu, with both tutorial flags set
			// before the load.
			TestScene.NewData();
			BoxingPref.GetInstance().tutorialPlaying = true;
			BoxingPref.GetInstance().tutorialProfile = true;
			LoadMainMenu();
			// BoxingLoading is mapped to the program's loading builder so the change runs through
			// it. The loaded list records each loaded scene name in order.
			Engine.Scenes["BoxingLoading"] = Program.BuildLoading;
			List<string> loaded = new List<string>();
			Engine.SceneLoaded += loaded.Add;

			TestScene.Tap(b.Button);
			TestScene.Wait(1f);

			SceneParam param = SceneManager.GetInstance().GetSceneParams(b.Scene);
			// The param type depends on the target: BoxingBoxer holds a BoxingBoxerSceneParam and
			// BoxingSelectBoxer a BoxingSelectBoxerParam.
			Assert.Equal(b.Type, b.Scene == "BoxingBoxer" ? ((BoxingBoxerSceneParam)param).sceneType : ((BoxingSelectBoxerParam)param).sceneType);
			// Exactly two loads are expected: the loading scene first, then the target.
			Assert.Equal(new[] { "BoxingLoading", b.Scene }, loaded);
		}
		// The last row is the gym, so the data read here is from that run, and the gym tap has set
		// gymOnce.
		Assert.True(BoxingPref.GetInstance().gymOnce);
	}

	[Fact]
	public void BackKeyOpensTheQuitPopupAndYesQuits()
	{
		TestScene.NewData();
		LoadMainMenu();
		Assert.True(Active("btn_mm_achieve"));

		// The key is queued and one Step handles it. The quit popup opens as the minister of the
		// current screen.
		Input.QueueKeyDown(KeyCode.Escape);
		Engine.Step();
		Assert.True(Active("quitgamepanel"));
		Assert.Equal("QuitGame", BoxingUIEpic.GetInstance().potentate.minister.Name);
		// No closes the popup and clears the minister. A second Escape followed by yes sets
		// QuitRequested.
		TestScene.Tap("btn_quit_no");
		Assert.False(Active("quitgamepanel"));
		Assert.Null(BoxingUIEpic.GetInstance().potentate.minister);

		Input.QueueKeyDown(KeyCode.Escape);
		Engine.Step();
		TestScene.Tap("btn_quit_yes");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void SuppressBringsBackThePredecessorAndRetireClosesTheAssistedPopup()
	{
		TestScene.NewData();
		// Before the intro (firstOpen set), with the boxer scene's skill and rage punch panels, shown.
		TestScene.Load("BoxingMainMenu", () => { BuildMainMenu(); TestScene.Make("gympanel04"); TestScene.Make("gympanel05"); });

		// The first screen has no predecessor: back does nothing (the quit popup needs btn_mm_achieve).
		Input.QueueKeyDown(KeyCode.Escape);
		Engine.Step();
		Assert.Equal("MainMenu", Potentate());
		Assert.True(Active("mainmenupanel"));

		// Career pushes CareerMap with the MainMenu screen as its Predecessor. btn11careermap
		// returns to it and swaps the two panels back.
		TestScene.Tap("btn_mm_career");
		Assert.Equal("CareerMap", Potentate());
		Assert.Same(BoxingUIEpic.GetInstance().FindDominator("MainMenu"), BoxingUIEpic.GetInstance().potentate.Predecessor);
		Assert.False(Active("mainmenupanel"));
		Assert.True(Active("careermappanel"));
		TestScene.Tap("btn11careermap");
		Assert.Equal("MainMenu", Potentate());
		Assert.True(Active("mainmenupanel"));
		Assert.False(Active("careermappanel"));

		// A popup: the back key retires it.
		TestScene.Tap("btn_credits");
		Assert.Equal("Credits", BoxingUIEpic.GetInstance().potentate.minister.Name);
		Input.QueueKeyDown(KeyCode.Escape);
		Engine.Step();
		Assert.Null(BoxingUIEpic.GetInstance().potentate.minister);
		Assert.False(Active("creditspanel"));

		// The left panels slide out and hide.
		TestScene.Tap("close_punch");
		TestScene.Tap("close_skill");
		Assert.False(Active("gympanel05"));
		Assert.False(Active("gympanel04"));
	}

	[Fact]
	public void IndicatorDropsSurplusDotsFromTheScreen()
	{
		TestScene.NewData();
		// A gallery of three pages, asleep (only its page count and current page are read).
		UIGallery gallery = TestScene.Make("gallery", null, false).AddComponent<UIGallery>();
		gallery.galleryItems.AddRange(new AbsUIGalleryItem[3]);
		Engine.Prefabs["Prefabs/UI/indicator_item"] = item =>
		{
			item.AddComponent<UIAnchor>();
			item.AddComponent<UIStretch>();
			item.AddComponent<UIIndicatorItem>();
		};
		UIIndicator indicator = TestScene.Make<UIIndicator>("indicator");
		// SetPage links the indicator to the gallery, and Refresh makes one dot per page, giving
		// three children.
		indicator.SetPage(gallery);
		indicator.Refresh();
		Assert.Equal(3, indicator.transform.childCount);

		// After a page is removed, Refresh drops the surplus dot from items. The child count is
		// read only after a Step, once the dot's removal has run.
		gallery.galleryItems.RemoveAt(2);
		indicator.Refresh();
		Engine.Step();
		Assert.Equal(2, indicator.items.Count);
		Assert.Equal(2, indicator.transform.childCount);
	}
}
