/*
 * Tests for quick play and career load the select-boxer and main-menu scenes through builders that
 * create the named panels, buttons, galleries, cameras, boxers and list adapters. The facts then
 * tap through the choosers and check saved preferences, scene parameters, energy, bucks and the
 * stored careers. Fights are not played. Bout loads a playing scene holding only a scoreboard
 * handler, writes its private result field by reflection and taps on. Play drives CareerManager
 * directly and saves it once, so several bouts are recorded without any scene. Career state is
 * read back from BoxingSqlite, often through a new CareerManager, to see what was stored.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Jalrinor.Cs;
using Jalrinor.Events;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using UnityEngine;
using Xunit;

// Quick play and career: the ring and round choosers, both corners, the career map, the bouts, the standings
// and the finals.
public class SelectTests
{
	/// <summary>
	/// Finds go by object name through the shared pool, as in the reward tests.
	/// </summary>
	static GameObject Find(string name)
	{
		return GameObjectPool.GetInstance().Find(name);
	}

	static T Find<T>(string name) where T : Component
	{
		return GameObjectPool.GetInstance().FindComponent<T>(name);
	}

	// The list items the adapters make: ring, career and standings rows, indicator dots.
	static void Prefabs()
	{
		// Ring rows get a UISceneItem with an icon child, a gallery item, and a "locked" child
		// with a BoxCollider.
		Engine.Prefabs["Prefabs/UI/scene_item"] = (go) =>
		{
			go.AddComponent<UISprite>();
			UISceneItem item = go.AddComponent<UISceneItem>();
			item.icon = TestScene.Make("icon", go);
			go.AddComponent<UIGalleryItem>();
			TestScene.Make("locked", go).AddComponent<BoxCollider>();
		};
		// Career rows keep their title and icon as sprite objects, and the icon holds a flash
		// sprite and a locked child with both a sprite and a collider.
		Engine.Prefabs["Prefabs/UI/career_item"] = (go) =>
		{
			UICareerItem item = go.AddComponent<UICareerItem>();
			item.title = TestScene.Make<UISprite>("careerTitle", go).gameObject;
			item.icon = TestScene.Make<UISprite>("careerIcon", go).gameObject;
			TestScene.Make<UISprite>("flash", item.icon);
			GameObject locked = TestScene.Make("locked", item.icon);
			locked.AddComponent<UISprite>();
			locked.AddComponent<BoxCollider>();
		};
		Engine.Prefabs["Prefabs/UI/ranks_item"] = (go) =>
		{
			// Standings rows carry labels txt501 through txt507 plus their medal, nation and
			// shadow sprites.
			for(int i = 501; i <= 507; i++)
			{
				TestScene.Make<UILabel>("txt" + i, go);
			}
			TestScene.Make<UISprite>("metal", go);
			TestScene.Make<UISprite>("nation", go);
			TestScene.Make<UISprite>("shadow01", go);
		};
		Engine.Prefabs["Prefabs/UI/indicator_item"] = (go) =>
		{
			go.AddComponent<UIIndicatorItem>();
			go.AddComponent<UIAnchor>();
			go.AddComponent<UIStretch>();
		};
	}

	// A gallery made inactive, so that its panel is in place before it wakes.
	static T Gallery<T>(string name, GameObject parent = null) where T : AbsUIGallery
	{
		GameObject go = TestScene.Make(name, parent, false);
		T gallery = go.AddComponent<T>();
		// The panel is named after the gallery with "_panel" and made at the scene root, not under
		// the gallery.
		gallery.uiPanel = TestScene.Make<UIPanel>(name + "_panel");
		// The gallery gets a single display offset of zero.
		gallery.displayOffset.Add(Vector3.zero);
		// Woken only after uiPanel and the offset are set.
		go.SetActive(true);
		return gallery;
	}

	static void SelectBoxerScene()
	{
		Prefabs();
		// Plain panels whose active state the facts check, or which the scene code looks up by
		// name.
		foreach(string name in new[] { "selectringpanel", "sceneItemPanel", "selectboxerpanel", "championshippanel01", "lock01", "lock02",
			"buckspanel", "shopspecialpanel", "ringlockedpanel", "lockedboxerpanel", "rankspanel", "rankspanelnext", "ranksdragpanel",
			"ranksdragpanelnext", "careerdonepanel" })
		{
			TestScene.Make(name);
		}
		// Each arrow button also gets a sprite and a BoxCollider.
		foreach(string name in new[] { "arrows01", "arrows02", "inv_arrows03", "inv_arrows04", "arrows05", "arrows06", "inv_arrows07", "inv_arrows08" })
		{
			TestScene.Button(name).AddComponent<UISprite>();
			Find(name).AddComponent<BoxCollider>();
		}
		TestScene.Make<Camera>("Player1Camera");
		TestScene.Make<Camera>("Player2Camera");
		TestScene.Make<UISprite>("career_label");
		// player1 and player2 are made inactive, given defaultInfo false and a RenderBoxer child,
		// and only then woken. The facts read which boxer each one holds through
		// InitializerBoxer.boxerInfo.
		for(int i = 1; i <= 2; i++)
		{
			GameObject boxer = TestScene.Make("player" + i, null, false);
			boxer.AddComponent<Animation>();
			InitializerBoxer initializer = boxer.AddComponent<InitializerBoxer>();
			initializer.defaultInfo = false;
			initializer.renderBoxer = TestScene.Make<RenderBoxer>("RenderBoxer" + i, boxer);
			boxer.SetActive(true);
		}
		foreach(string player in new[] { "UIPlayer1", "UIPlayer2" })
		{
			GameObject ui = TestScene.Make(player);
			ui.AddComponent<UIPlayerSelector>();
			// The name labels are named after their player, so UIPlayer2_name is where the quick
			// play fact reads the blue corner's name.
			ui.AddComponent<SelectBoxerAdapter>().nameLabel = TestScene.Make<UILabel>(player + "_name");
		}
		foreach(string list in new[] { "Ranks", "Career" })
		{
			// Ranks fills the showRank popup and Career fills the standings; both are read through
			// their item lists.
			TestScene.Make<UIRankListAdapter>(list).uiTable = TestScene.Make<UITable>(list + "_table");
		}

		// The ring chooser is wired while inactive: gallery, dots, and the round count and round
		// time labels, which the quick play fact reads as txt_rounds and txt_time.
		GameObject scene = TestScene.Make("Scene", null, false);
		SceneAdapter rings = scene.AddComponent<SceneAdapter>();
		rings.uiGallery = Gallery<UIGallery>("scene_uigallery");
		rings.indicator = TestScene.Make<UIIndicator>("scene_indicator");
		rings.roundCount.text = TestScene.Make<UILabel>("txt_rounds");
		rings.roundTime.text = TestScene.Make<UILabel>("txt_time");
		scene.SetActive(true);

		TestScene.Make<UIHandlerLockedScene>("UI_Lock_Scene");
		TestScene.Make<UIHandlerLockedBoxer>("UI_Lock_Boxer");
	}

	static void MainMenuScene()
	{
		Prefabs();
		foreach(string name in new[] { "mainmenupanel", "btn_mm_achieve", "btn_mm_dailybonus", "btn_mm_limited", "careerlockedpanel" })
		{
			TestScene.Make(name);
		}
		// The map panel starts inactive, and the career gallery is parented under it; the career
		// fact expects the gallery to be active once btn_mm_career is tapped.
		GameObject map = TestScene.Make("careermappanel", null, false);
		GameObject career = TestScene.Make("Career", null, false);
		career.AddComponent<CareerAdapter>().uiGallery = Gallery<UIGallery>("career_uigallery", map);
		career.SetActive(true);
		TestScene.Make<UIHandlerLockedCareer>("UI_Lock_Career");
	}

	static void LoadSelectBoxer(SceneType sceneType, Career career = null)
	{
		// The parameters are stored before the load, so the select scene starts in the given mode.
		// career stays null for quick play.
		SceneManager.GetInstance().SetSceneParams("BoxingSelectBoxer", new BoxingSelectBoxerParam { sceneType = sceneType, career = career });
		TestScene.Load("BoxingSelectBoxer", SelectBoxerScene);
	}

	static BoxingPlayingSceneParam Playing()
	{
		// Returns null if the stored BoxingPlaying parameters are of another type.
		return BoxingSceneParam.Get("BoxingPlaying") as BoxingPlayingSceneParam;
	}

	// The fight set up by "fight01" ends with this result (1 won, 2 lost, 3 draw) as the scoreboard decides it, and
	// the player goes on from the scoreboard.
	static void Bout(int result)
	{
		// The playing scene is replaced by one that holds only the scoreboard handler.
		Engine.Scenes["BoxingPlaying"] = () => TestScene.Make<UIHandlerScoreboard>("UI_Scoreboard");
		Application.LoadLevel("BoxingPlaying");
		// The wait runs just past ten seconds before the result is written.
		TestScene.Wait(10.1f);
		// Writes the private field named "result" by reflection, so renaming that field breaks
		// every fact using Bout.
		typeof(UIHandlerScoreboard).GetField("result", BindingFlags.NonPublic | BindingFlags.Instance)
			.SetValue(Find<UIHandlerScoreboard>("UI_Scoreboard"), result);
		TestScene.Tap("btn100");
	}

	/// <summary>
	/// Index into the stored careers; index 0 is Career_1, as the career fact checks.
	/// </summary>
	static Career Career(int index)
	{
		return BoxingSqlite.GetInstance().GetCareers()[index];
	}

	// Bouts of the career played as the scoreboard records them, all won or all lost.
	static void Play(Career career, int bouts, bool won)
	{
		CareerManager manager = new CareerManager(career);
		for(int i = 0; i < bouts; i++)
		{
			// The next opponent's index is taken before each bout. League bouts use Fight with
			// result 1 or 2, and once IsMatchDone holds, FightFinals takes a bool instead.
			int opponent = manager.NextOpponentIndex(manager.NextOpponent());
			if(!manager.IsMatchDone())
			{
				manager.Fight(manager.PlayerIndex(), opponent, won ? 1 : 2, 0, 0);
			}
			else
			{
				manager.FightFinals(manager.PlayerIndex(), opponent, won, 0, 0);
			}
			// LoopForPlayer advances the manager between bouts, and only a single Update at the
			// end saves them. For example, 11 wins in Career_1 cover the 10 league bouts and the
			// semi-final.
			manager.LoopForPlayer(won);
		}
		BoxingSqlite.GetInstance().Update(manager);
	}

	[Fact]
	public void QuickPlaySavesTheRoundsAndHandsTheRingAndBoxersToTheFight()
	{
		TestScene.NewData();
		LoadSelectBoxer(SceneType.QuickPlay);
		UIGallery rings = Find<UIGallery>("scene_uigallery");

		// Moving to ring index 1 and pressing next shows the ring lock popup and stays in
		// SelectScene.
		TestScene.Tap("arrows01r");
		TestScene.Wait(1);
		Assert.Equal(1, rings.currentIndex);
		TestScene.Tap("btn_ss_next");
		Assert.True(Find("ringlockedpanel").active);
		Assert.Equal("SelectScene", BoxingUIEpic.GetInstance().potentate.Name);

		TestScene.Tap("inv_arrows03r");
		TestScene.Wait(1);
		// After these taps the choosers read 5 rounds and "2 Min", which next saves as roundCount
		// 5 and roundTime 120 seconds.
		TestScene.Tap("arrows11");
		TestScene.Tap("arrows11");
		TestScene.Tap("arrows13");
		Assert.Equal("5", Find<UILabel>("txt_rounds").text);
		Assert.Equal("2 Min", Find<UILabel>("txt_time").text);
		TestScene.Tap("btn_ss_next");
		Assert.Equal("SelectBoxerQuickPlay", BoxingUIEpic.GetInstance().potentate.Name);
		Assert.Equal(5, BoxingPref.GetInstance().roundCount);
		Assert.Equal(120f, BoxingPref.GetInstance().roundTime);

		// The player in the red corner, the last unlocked boxer in the blue one.
		Assert.Equal("Player", Find<InitializerBoxer>("player1").boxerInfo.boxer.UID);
		Assert.Equal("Boxer_03", Find<InitializerBoxer>("player2").boxerInfo.boxer.UID);
		// Boxer_04 is locked, so fight opens lockedboxerpanel and takes no energy.
		TestScene.Tap("arrows01");
		TestScene.Tap("arrows05");
		Assert.Equal("Boxer_04", Find<InitializerBoxer>("player2").boxerInfo.boxer.UID);
		Assert.True(Find("lock02").active);
		TestScene.Tap("fight01");
		Assert.True(Find("lockedboxerpanel").active);
		Assert.Equal(5, BoxingPref.GetInstance().energyCurrent);

		TestScene.Tap("inv_arrows07");
		TestScene.Tap("inv_arrows07");
		Assert.False(Find("lock02").active);
		Assert.Equal("Boxer 2", Find<UILabel>("UIPlayer2_name").text);
		// The fight takes one energy (5 to 4) and goes through BoxingLoading, with BoxingPlaying
		// as its target level.
		TestScene.Tap("fight01");

		BoxingPlayingSceneParam playing = Playing();
		Assert.Equal("Scene_1", playing.scene.UID);
		Assert.Equal("Boxer_01", playing.player1Info.boxer.UID);
		Assert.Equal("Boxer_02", playing.player2Info.boxer.UID);
		Assert.Equal(SceneType.QuickPlay, playing.sceneType);
		Assert.Equal(4, BoxingPref.GetInstance().energyCurrent);
		Assert.Equal("BoxingLoading", Application.loadedLevelName);
		Assert.Equal("BoxingPlaying", SceneManager.GetInstance().targetLevelName);
	}

	[Fact]
	public void ACareerBoutComesBackToTheLoopWhichRecordsItAndMovesOn()
	{
		TestScene.NewData();
		TestScene.Load("BoxingMainMenu", MainMenuScene);
		// The career button opens the map, and career_next stores Career mode with Career_1 for
		// the select scene.
		TestScene.Tap("btn_mm_career");
		Assert.Equal("CareerMap", BoxingUIEpic.GetInstance().potentate.Name);
		Assert.True(Find("career_uigallery").active);
		TestScene.Tap("career_next");
		BoxingSelectBoxerParam select = BoxingSceneParam.Get("BoxingSelectBoxer") as BoxingSelectBoxerParam;
		Assert.Equal(SceneType.Career, select.sceneType);
		Assert.Equal("Career_1", select.career.UID);
		Assert.Equal("BoxingSelectBoxer", SceneManager.GetInstance().targetLevelName);

		TestScene.Load("BoxingSelectBoxer", SelectBoxerScene);
		Assert.Equal("SelectBoxerCareer", BoxingUIEpic.GetInstance().potentate.Name);
		Assert.Equal("Boxer_01", Find<InitializerBoxer>("player2").boxerInfo.boxer.UID);
		// The rank popup lists 11 rows, and btn11rank returns to SelectBoxerCareer.
		TestScene.Tap("showRank");
		Assert.Equal(11, Find<UIRankListAdapter>("Ranks").GetItemCount());
		TestScene.Tap("btn11rank");
		Assert.Equal("SelectBoxerCareer", BoxingUIEpic.GetInstance().potentate.Name);
		TestScene.Tap("fight01");
		BoxingPlayingSceneParam playing = Playing();
		Assert.Equal(SceneType.Career, playing.sceneType);
		Assert.Equal(PlayingView.UsePlayer1, playing.playingView);
		Assert.Equal("Scene_1", playing.scene.UID);
		Assert.Equal("Player", playing.player1Info.boxer.UID);
		Assert.Equal("Boxer_01", playing.player2Info.boxer.UID);

		// After a won bout the select scene is set to CareerLoop and the career's MatchState
		// becomes "1".
		Bout(1);
		Assert.Equal(SceneType.CareerLoop, (BoxingSceneParam.Get("BoxingSelectBoxer") as BoxingSelectBoxerParam).sceneType);
		Career saved = Career(0);
		Assert.Equal("1", saved.MatchState);
		TestScene.Load("BoxingSelectBoxer", SelectBoxerScene);
		Assert.Equal("SelectBoxerCareerLoop", BoxingUIEpic.GetInstance().potentate.Name);
		// The standings show the player with one win worth WIN_POINTS and Boxer_01 with one loss.
		List<CareerManager.StatInfo> standings = Find<UIRankListAdapter>("Career").Items;
		Assert.Equal(11, standings.Count);
		CareerManager.CompetitorInfo player = standings.Single((s) => s.boxerInfo.boxer.UID == "Player").competitorInfo;
		Assert.Equal(1, player.win);
		Assert.Equal(CareerManager.WIN_POINTS, player.point);
		Assert.Equal(1, standings.Single((s) => s.boxerInfo.boxer.UID == "Boxer_01").competitorInfo.lose);

		// btn_rn_next returns to the career chooser with the next opponent, Boxer_02.
		TestScene.Tap("btn_rn_next");
		Assert.Equal("SelectBoxerCareer", BoxingUIEpic.GetInstance().potentate.Name);
		Assert.Equal("Boxer_02", Find<InitializerBoxer>("player2").boxerInfo.boxer.UID);

	}

	[Fact]
	public void ALockedCareerShowsTheLockPromptInsteadOfStarting()
	{
		TestScene.NewData();
		TestScene.Load("BoxingMainMenu", MainMenuScene);
		TestScene.Tap("btn_mm_career");
		// On new data the second career is locked, so career_next shows careerlockedpanel, sets no
		// parameters and stays in the main menu.
		TestScene.Tap("arrows01_career");
		TestScene.Wait(1);
		Assert.Equal(1, Find<UIGallery>("career_uigallery").currentIndex);

		TestScene.Tap("career_next");

		Assert.True(Find("careerlockedpanel").active);
		Assert.Equal("CareerMap", BoxingUIEpic.GetInstance().potentate.Name);
		Assert.Null(SceneManager.GetInstance().GetSceneParams("BoxingSelectBoxer"));
		Assert.Equal("BoxingMainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void WinningTheFinalOpensTheNextCareerWithItsRingAndBoxerAndPays()
	{
		TestScene.NewData();
		int bucks = BoxingSqlite.GetInstance().GetBucks();
		// 11 wins cover the league and the semi-final, and Bout(1) then wins the final.
		Play(Career(0), 11, true);
		LoadSelectBoxer(SceneType.Career, Career(0));
		TestScene.Tap("fight01");

		Bout(1);

		// Winning Career_1 unlocks Career_2, Scene_2 and Boxer_11 but not Boxer_12, and pays
		// Career1_WinBucks.
		Assert.Equal("Win", Career(0).State);
		Assert.Equal("Available", Career(1).State);
		Assert.False(BoxingSqlite.GetInstance().GetScene("Scene_2").Locked);
		Assert.False(BoxingSqlite.GetInstance().GetBoxer("Boxer_11").Locked);
		Assert.True(BoxingSqlite.GetInstance().GetBoxer("Boxer_12").Locked);
		Assert.Equal(bucks + (int)GlobalHelper.Career1_WinBucks, BoxingSqlite.GetInstance().GetBucks());
		TestScene.Load("BoxingSelectBoxer", SelectBoxerScene);
		TestScene.Tap("btn_rn_next");
		Assert.Equal("SelectBoxerCareer", BoxingUIEpic.GetInstance().potentate.Name);
		Assert.Equal("Career_2", (BoxingSceneParam.Get("BoxingSelectBoxer") as BoxingSelectBoxerParam).career.UID);
		Assert.Equal("Boxer_11", Find<InitializerBoxer>("player2").boxerInfo.boxer.UID);
	}

	[Fact]
	public void TheLastCareerUnlocksNothingMoreShowsTheCareerDonePopupAndCanStartOver()
	{
		TestScene.NewData();
		// The last career is made Available directly in the store.
		Career last = Career(4);
		last.State = "Available";
		BoxingSqlite.GetInstance().Update(last);
		int bucks = BoxingSqlite.GetInstance().GetBucks();
		Play(Career(4), 11, true);
		LoadSelectBoxer(SceneType.Career, Career(4));
		TestScene.Tap("fight01");

		Bout(1);

		// Winning it changes no other career, ring or boxer and pays Career5_WinBucks. btn_rn_next
		// then shows careerdonepanel.
		Assert.Equal("Win", Career(4).State);
		Assert.Equal("Unavailable", Career(1).State);
		Assert.True(BoxingSqlite.GetInstance().GetScene("Scene_2").Locked);
		Assert.True(BoxingSqlite.GetInstance().GetBoxer("Boxer_11").Locked);
		Assert.Equal(bucks + (int)GlobalHelper.Career5_WinBucks, BoxingSqlite.GetInstance().GetBucks());
		TestScene.Load("BoxingSelectBoxer", SelectBoxerScene);
		TestScene.Tap("btn_rn_next");
		Assert.True(Find("careerdonepanel").active);

		// Restarting sets MatchState back to "0" but keeps the state "Win", starting again against
		// Boxer_41.
		TestScene.Tap("btn_rn_restart");
		Assert.Equal("SelectBoxerCareer", BoxingUIEpic.GetInstance().potentate.Name);
		Assert.Equal("Boxer_41", Find<InitializerBoxer>("player2").boxerInfo.boxer.UID);
		Assert.Equal("0", Career(4).MatchState);
		Assert.Equal("Win", Career(4).State);
	}

	[Fact]
	public void ACareerLostInTheLeagueIsPaidTheLosersRewardAndStartsOver()
	{
		TestScene.NewData();
		int bucks = BoxingSqlite.GetInstance().GetBucks();
		// Nine losses plus a win in the tenth league bout leave the player below fourth, out of
		// the finals.
		Play(Career(0), 9, false);
		LoadSelectBoxer(SceneType.Career, Career(0));
		TestScene.Tap("fight01");

		Bout(1);

		// The career stays Available and unlocks nothing, pays Career1_LoseBucks, and restarts at
		// MatchState "0" against Boxer_01.
		Assert.True(new CareerManager(Career(0)).PlayerRank() > 4);
		Assert.Equal("Available", Career(0).State);
		Assert.Equal("Unavailable", Career(1).State);
		Assert.Equal(bucks + (int)GlobalHelper.Career1_LoseBucks, BoxingSqlite.GetInstance().GetBucks());
		TestScene.Load("BoxingSelectBoxer", SelectBoxerScene);
		TestScene.Tap("btn_rn_next");
		Assert.Equal("SelectBoxerCareer", BoxingUIEpic.GetInstance().potentate.Name);
		Assert.Equal("Boxer_01", Find<InitializerBoxer>("player2").boxerInfo.boxer.UID);
		Assert.Equal("0", Career(0).MatchState);
	}

	[Fact]
	public void TheLeagueMeetsEveryBoxerInTurnAndItsTopFourPlayTheFinals()
	{
		TestScene.NewData();
		Career career = Career(0);
		List<string> opponents = new List<string>();
		CareerManager manager = new CareerManager(career);
		// A fresh manager is made from the stored career after each bout, so every bout also
		// checks what Update saved.
		while(!manager.IsMatchDone())
		{
			// A draw with the first, a KO of the second, wins over the rest; the row is read back after each bout.
			BoxerInfo opponent = manager.NextOpponent();
			opponents.Add(opponent.boxer.UID);
			// Result 3 for the first bout and 1 after it, with the fourth argument 1 only in the
			// second. LoopForPlayer gets false after the draw.
			manager.Fight(manager.PlayerIndex(), manager.NextOpponentIndex(opponent), opponents.Count == 1 ? 3 : 1, opponents.Count == 2 ? 1 : 0, 0);
			manager.LoopForPlayer(opponents.Count > 1);
			BoxingSqlite.GetInstance().Update(manager);
			manager = new CareerManager(career);
		}
		// The opponents come in the same order as the career's comma-separated Boxers list.
		Assert.Equal(career.Boxers.Split(','), opponents);

		// The other bouts go to the stronger boxer, who are listed last.
		List<CareerManager.StatInfo> standings = manager.GetStatInfos();
		Assert.Equal(new[] { "Player", "Boxer_10", "Boxer_09", "Boxer_08", "Boxer_07" }, standings.Take(5).Select((s) => s.boxerInfo.boxer.UID));
		CareerManager.CompetitorInfo player = standings[0].competitorInfo;
		// Nine wins, one of them a KO, one draw and no losses give 9 times WIN_POINTS plus
		// DRAW_POINTS.
		Assert.Equal(new[] { 1, 9, 1, 0, 9 * CareerManager.WIN_POINTS + CareerManager.DRAW_POINTS }, new[] { player.ko, player.win, player.draw, player.lose, player.point });
		Assert.Equal(1, standings.Single((s) => s.boxerInfo.boxer.UID == "Boxer_01").competitorInfo.draw);
		// Second-placed Boxer_10 has 8 wins and its one loss.
		Assert.Equal(new[] { 8, 1 }, new[] { standings[1].competitorInfo.win, standings[1].competitorInfo.lose });
		Assert.Equal(1, manager.PlayerRank());
		Assert.True(manager.IsSemiFinal());
		Assert.False(manager.IsAllDone());

		// Semi-finals 1st v 4th and 2nd v 3rd, then the final.
		Assert.Equal("Boxer_08", manager.NextOpponent().boxer.UID);
		manager.FightFinals(manager.PlayerIndex(), manager.NextOpponentIndex(manager.NextOpponent()), true, 0, 0);
		manager.LoopForPlayer(true);
		Assert.True(manager.IsFinal());
		Assert.Equal(1, manager.finals.CurrentRound());
		Assert.Equal("Boxer_10", manager.NextOpponent().boxer.UID);
		// Losing the final to Boxer_10 ends the career with the player second and Boxer_10 on top.
		manager.FightFinals(manager.PlayerIndex(), manager.NextOpponentIndex(manager.NextOpponent()), false, 0, 1);
		manager.LoopForPlayer(false);
		Assert.True(manager.IsAllDone());
		Assert.Equal(2, manager.PlayerRank());
		Assert.Equal("Boxer_10", manager.GetStatInfos()[0].boxerInfo.boxer.UID);

		// Out of the top four: the finals are fought without the player and the career is over.
		Play(Career(1), 10, false);
		manager = new CareerManager(Career(1));
		Assert.True(manager.IsAllDone());
		Assert.False(manager.IsSemiFinal() || manager.IsFinal());
		Assert.Equal("Boxer_20", manager.GetStatInfos()[0].boxerInfo.boxer.UID);
		Assert.Equal(11, manager.PlayerRank());

		// Reset clears the stored career: the league starts again against Boxer_11 with every
		// competitor on zero points.
		manager.Reset();
		manager = new CareerManager(Career(1));
		Assert.False(manager.IsMatchDone());
		Assert.Equal("Boxer_11", manager.NextOpponent().boxer.UID);
		Assert.All(manager.GetStatInfos(), (s) => Assert.Equal(0, s.competitorInfo.point));
	}
}
