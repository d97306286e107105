/*
 * Builds the BoxingBoxer scene's gym screen and the BoxingGym exercise scene from named objects.
 * It then drives them with taps, finger-gesture messages and frame steps, checking training costs,
 * session counts, timing judgements and stat gains. OpenGym and OpenExercise put the scene
 * parameters into SceneManager before TestScene.Load. Exercise facts wait through the guide and
 * the countdown, then step frames on the exercise Timer until an item's endTime is near before
 * sending the gesture. Progress values in BoxingPref carry over past each stat point, and the
 * final checks read the gains from the Player row and the result label.
 */
using System.Collections.Generic;
using System.Reflection;
using Jalrinor.Boxing.Stores;
using Jalrinor.Events;
using Jalrinor.Scenes;
using UnityEngine;
using Xunit;

// The gym: paid training and free sessions on the BoxingBoxer scene, the exercises of the BoxingGym scene.
public class GymTests
{
	// The BoxingBoxer scene's gym side: the stat panel on "_UI", the gym panels, the boxer and the tutorial roots.
	static void BoxerScene()
	{
		GameObject ui = TestScene.Make("_UI");
		// GymAdapter's labels, sprites and stretch tween are assigned directly. The panels in the
		// loop below exist only so lookups by those names succeed.
		GymAdapter adapter = ui.AddComponent<GymAdapter>();
		adapter.powerLabel = TestScene.Make<UILabel>("powerLabel", ui);
		adapter.powerCostLabel = TestScene.Make<UILabel>("powerCostLabel", ui);
		adapter.sandbagLeft = TestScene.Make<UILabel>("sandbagLeft", ui);
		adapter.training01Scale = TestScene.Make<TweenStretchRelative>("training01Scale", ui);
		adapter.training01Scale.gameObject.AddComponent<UIStretch>();
		adapter.training01 = TestScene.Make<UISprite>("training01sprite", ui);
		adapter.gymDaily0 = TestScene.Make<UILabel>("gymDaily0", ui);
		adapter.gymDaily = TestScene.Make<UILabel>("gymDaily", ui);
		adapter.gymTimeRefresh = TestScene.Make<UILabel>("gymTimeRefresh", ui);
		adapter.gymTimeLabel = TestScene.Make<UILabel>("gymTimeLabel", ui);
		foreach(string name in new string[] { "gympanel", "gympanel01", "gympanel02", "gympanel03", "gympanel04", "gympanel05",
			"titlepanelgym", "tutorialgiftpanel", "buckspanel", "shopspecialpanel", "UI_Tutorial_Profile", "black" })
		{
			TestScene.Make(name);
		}
		// player1 gets defaultInfo turned off and an Animation. The tutorial root starts inactive
		// and holds one label per step, named in the order the tutorial fact walks.
		TestScene.Make<InitializerBoxer>("player1").defaultInfo = false;
		GameObjectPool.GetInstance().Find("player1").AddComponent<Animation>();
		GameObject tutorial = TestScene.Make("UI_Tutorial_GymMain", null, false);
		TestScene.Make<UIPanel>("gymmaintutorialpanel", tutorial);
		foreach(string name in new string[] { "welcome", "dailytraining", "paytraining", "ragepunch", "skill", "gymvip", "final" })
		{
			TestScene.Make<UILabel>("gymmaintutorial_" + name, tutorial);
		}
		foreach(string name in new string[] { "gymmain_dailyframe", "gymmain_payframe", "gymmain_ragepunchframe", "gymmain_skillframe",
			"gymmain_gymvipframe", "gymmainblack", "gymmaintrans" })
		{
			TestScene.Make<UISprite>(name, tutorial);
		}
		TestScene.Make<GymMainTutorialManager>("GymMainT");
	}

	// The BoxingGym scene: the boxer and the equipment, the three exercises, the input, the guide and the overlays.
	static void GymScene()
	{
		// The four striking-point prefab paths share one factory body: an anchor plus a child
		// sprite named perfect.
		foreach(string panel in new string[] { "strikingpointpanel02", "strikingpointpanel03", "strikingpointpanel04", "strikingpointpanel05" })
		{
			Engine.Prefabs["Prefabs/UI/" + panel] = (go) =>
			{
				go.AddComponent<UIAnchor>();
				TestScene.Make<UISprite>("perfect", go);
			};
		}
		GameObject player = TestScene.Make("player1");
		player.AddComponent<Animation>();
		TestScene.Make<CameraHelper>("Main Camera");
		TestScene.Make("speedball_01").AddComponent<Animation>();
		TestScene.Make<SkinnedMeshRenderer>("golves");
		foreach(string name in new string[] { "dumbbell", "sandbag_01", "playerSandBag", "playerReflexBag", "playerSquat", "CameraSandBag",
			"CameraReflexBag", "CameraSquat", "exercisepanel", "deeppanel03", "conveyorpanel", "pausedpanel", "gym_next", "timeup",
			"sandbagtutorial", "reflexbagtutorial", "sqauttutorial", "notificationpanel", "black", "UI_GymPause_Camera" })
		{
			TestScene.Make(name);
		}
		foreach(string name in new string[] { "good", "perfect", "notgood", "miss" })
		{
			TestScene.Make<TweenAlpha>(name);
		}
		foreach(string name in new string[] { "flash01", "flash02" })
		{
			TestScene.Make<UISprite>(name).gameObject.AddComponent<TweenAlpha>();
		}
		foreach(string name in new string[] { "MusicToggle", "SoundToggle" })
		{
			UIBoxingToggle toggle = TestScene.Make<UIBoxingToggle>(name);
			toggle.state1 = TestScene.Make("on", toggle.gameObject);
			toggle.state2 = TestScene.Make("off", toggle.gameObject);
		}
		TestScene.Make<UISprite>("countdown");
		TestScene.Make<UIPanel>("gymtutorialpanel").gameObject.AddComponent<GymGuideTap>();
		TestScene.Make<GymTutorial>("GymTutorial");
		// An exercise is enabled only when it starts.
		GymNewSandbag sandbag = TestScene.Make<GymNewSandbag>("GymNewSandbag");
		sandbag.panel = TestScene.Make<UIPanel>("sandbagpanel");
		sandbag.enabled = false;
		GymNewReflexbag reflexbag = TestScene.Make<GymNewReflexbag>("GymNewReflexbag");
		reflexbag.panel = TestScene.Make<UIPanel>("reflexbagpanel");
		reflexbag.enabled = false;
		GymSquat squat = TestScene.Make<GymSquat>("GymSquat");
		squat.enabled = false;
		// One QuickTap is shared by the squat and the input controller, and both hold the same
		// squatProgress sprite. Taps routed through FingerGesture therefore fill the bar the squat
		// judges. The squat fact finds that QuickTap under GymSquat.
		squat.quickTap = squat.gameObject.AddComponent<QuickTap>();
		squat.boxer = player;
		squat.targetProgressUI = TestScene.Make<UIAnchor>("targetprogress");
		squat.squatProgress = TestScene.Make<UISprite>("squatprogress");
		GymInputController input = TestScene.Make<GymInputController>("FingerGesture");
		input.quickTap = squat.quickTap;
		input.squatProgress = squat.squatProgress;
		// _UI is created inactive, given its ExerciseAdapter and three widgets, then activated.
		GameObject ui = TestScene.Make("_UI", null, false);
		ExerciseAdapter adapter = ui.AddComponent<ExerciseAdapter>();
		adapter.gymUpgrade = TestScene.Make<UISprite>("gymupgrade", ui);
		adapter.result = TestScene.Make<UILabel>("result", ui);
		adapter.time = TestScene.Make<UILabel>("time", ui);
		ui.SetActive(true);
	}

	static void OpenExercise(GymExercise.ExerciseType type)
	{
		// The exercise type goes into SceneManager before the load.
		SceneManager.GetInstance().SetSceneParams("BoxingGym", new BoxingGymSceneParam() { exerciseType = type });
		TestScene.Load("BoxingGym", GymScene);
	}

	static void Gesture(string message, object gesture)
	{
		// Gestures are sent as messages to FingerGesture, the GymInputController object, together
		// with the gesture object.
		GameObjectPool.GetInstance().Find("FingerGesture").SendMessage(message, gesture);
	}

	static Vector2 Left()
	{
		return new Vector2(10, 10);
	}

	static Vector2 Right()
	{
		// Sides are told apart by screen position: 10 px in from the left or right edge, at the
		// same height.
		return new Vector2(Screen.width - 10, 10);
	}

	// The gesture that throws the sandbag reaction.
	static void Throw(GymExercise.SandbagReaction reaction)
	{
		// Jabs are taps on the hand's side. Hooks start on the hand's side and swipe toward the
		// other, so a left hook starts left and swipes right. Uppercuts swipe up on the hand's own
		// side.
		switch(reaction)
		{
			case GymExercise.SandbagReaction.leftJab:
				Gesture("OnTap", new TapGesture() { Position = Left() });
				break;
			case GymExercise.SandbagReaction.rightJab:
				Gesture("OnTap", new TapGesture() { Position = Right() });
				break;
			case GymExercise.SandbagReaction.leftHook:
				Gesture("OnSwipe", new SwipeGesture() { Position = Right(), StartPosition = Left(), Direction = FingerGestures.SwipeDirection.Right });
				break;
			case GymExercise.SandbagReaction.rightHook:
				Gesture("OnSwipe", new SwipeGesture() { Position = Left(), StartPosition = Right(), Direction = FingerGestures.SwipeDirection.Left });
				break;
			case GymExercise.SandbagReaction.leftUppercut:
				Gesture("OnSwipe", new SwipeGesture() { Position = Left(), StartPosition = Left(), Direction = FingerGestures.SwipeDirection.Up });
				break;
			case GymExercise.SandbagReaction.rightUppercut:
				Gesture("OnSwipe", new SwipeGesture() { Position = Right(), StartPosition = Right(), Direction = FingerGestures.SwipeDirection.Up });
				break;
		}
	}

	// Frames until the item is that many seconds from landing.
	static void WaitUntilLanding(Timer timer, float endTime, float before)
	{
		// For example, endTime 4.0 and before 0.05 stop stepping once totalTime passes 3.95. No
		// frame is stepped if that moment has already passed.
		while(endTime - timer.totalTime > before)
		{
			Engine.Step();
		}
	}

	static void OpenGym(bool tutorialDone = true)
	{
		// tutorialProfile is marked true. tutorialGymMain true means the gym tutorial is done, and
		// false starts it, as in the last fact.
		BoxingPref.GetInstance().tutorialProfile = true;
		BoxingPref.GetInstance().tutorialGymMain = tutorialDone;
		SceneManager.GetInstance().SetSceneParams("BoxingBoxer", new BoxingBoxerSceneParam() { sceneType = SceneType.Gym });
		TestScene.Load("BoxingBoxer", BoxerScene);
		// Payments closer than 0.5 s are ignored; the time of the last one outlives a test, the engine's clock does not.
		typeof(BoxerPaymentTraining).GetField("lastTime", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, -1f);
	}

	static Player Player()
	{
		return BoxingSqlite.GetInstance().GetPlayer();
	}

	[Fact]
	public void PaidTrainingChargesByTheStatsLevelAndNothingWhenMaxedOrShort()
	{
		TestScene.NewData();
		// Cost coefficient 1.5 with 1000 coins and 100 bucks. Speed 80 is 50 points over 30, and
		// Health starts at its max.
		BoxingPref.GetInstance().coefTrainingCost = 1.5f;
		BoxingStore.GetInstance().SetCurrency(0, 1000);
		BoxingStore.GetInstance().SetCurrency(1, 100);
		Player player = Player();
		player.Speed = 30 + 50;
		player.Health = GlobalHelper.MaxHealth;
		BoxingSqlite.GetInstance().Update<Player>(player);
		OpenGym();
		UILabel powerLabel = GameObjectPool.GetInstance().FindComponent<UILabel>("powerLabel");
		// The label's starting value is parsed, so the check below needs only the +1 and not the
		// exact text shown.
		float shown = float.Parse(powerLabel.text);

		// Power 20 is 0 points trained: 100 coins for the next point, times the cost coefficient.
		TestScene.Tap("addexp01");
		// 100 × 1.5 = 150 coins, leaving 850. The next point's label shows 300/+1, which is 200
		// before the 1.5 coefficient.
		Assert.Equal(21f, Player().Power);
		Assert.Equal(1000 - 150, BoxingStore.GetInstance().GetCurrency(0));
		Assert.Equal(shown + 1, float.Parse(powerLabel.text));
		Assert.Equal("300/+1", GameObjectPool.GetInstance().FindComponent<UILabel>("powerCostLabel").text);

		// 50 points trained: bucks, 2 a point trained capped at 20, times the coefficient.
		TestScene.Wait(0.5f);
		TestScene.Tap("addexp03");
		// 2 × 50 = 100, capped at 20, times 1.5 gives 30 bucks, taking 100 to 70.
		Assert.Equal(81f, Player().Speed);
		Assert.Equal(100 - 30, BoxingStore.GetInstance().GetCurrency(1));

		// A maxed stat costs nothing and stays.
		TestScene.Wait(0.5f);
		TestScene.Tap("addexp05");
		Assert.Equal(GlobalHelper.MaxHealth, Player().Health);
		// Neither balance moves, coins stay at 850 and bucks at 70.
		Assert.Equal(850, BoxingStore.GetInstance().GetCurrency(0));
		Assert.Equal(70, BoxingStore.GetInstance().GetCurrency(1));

		// Too few coins: nothing changes.
		BoxingStore.GetInstance().SetCurrency(0, 299);
		TestScene.Wait(0.5f);
		TestScene.Tap("addexp01");
		Assert.Equal(21f, Player().Power);
		Assert.Equal(299, BoxingStore.GetInstance().GetCurrency(0));
	}

	[Fact]
	public void AFreeSessionIsSpentOnTheExerciseAndRefillsAfterTheInterval()
	{
		TestScene.NewData();
		string toast = null;
		// The handler is registered before OpenGym, so the toast raised when no sessions are left
		// is caught.
		EventManager.GetInstance().Register<Jalrinor.UI.UIToaster.UIToastEvent>((e) => toast = e.content);
		OpenGym();

		TestScene.Tap("training01");
		// training01 starts the sandbag session. The sandbag count drops to 0 while the squat
		// count stays 1, gymTime is stamped within the last minute, and two frames later
		// BoxingLoading is loading toward BoxingGym.
		Assert.Equal(0, BoxingPref.GetInstance().gymSandbagCount);
		Assert.Equal(1, BoxingPref.GetInstance().gymSquatCount);
		Assert.True(GymAdapter.UnixTimeNow() - BoxingPref.GetInstance().gymTime < 60 * 1000);
		Assert.Equal(GymExercise.ExerciseType.Sandbag, ((BoxingGymSceneParam)SceneManager.GetInstance().GetSceneParams("BoxingGym")).exerciseType);
		Engine.Run(2);
		Assert.Equal("BoxingLoading", Application.loadedLevelName);
		Assert.Equal("BoxingGym", SceneManager.GetInstance().targetLevelName);

		// Back on the gym screen with none left: the toast, and the scene stays.
		OpenGym();
		// frame61 with no sandbag session left shows the toast and does not leave the scene.
		// sandbagLeft is empty and gymTimeLabel is enabled.
		TestScene.Tap("frame61");
		Assert.Equal("Sandbag times are used!", toast);
		Assert.Equal(0, BoxingPref.GetInstance().gymSandbagCount);
		Engine.Run(2);
		Assert.Equal("BoxingBoxer", Application.loadedLevelName);
		Assert.Equal("", GameObjectPool.GetInstance().FindComponent<UILabel>("sandbagLeft").text);
		Assert.True(GameObjectPool.GetInstance().FindComponent<UILabel>("gymTimeLabel").enabled);

		// Six hours after gymTime every exercise has coefTrainingTimes sessions again.
		BoxingPref.GetInstance().coefTrainingTimes = 2;
		// 6 × 3600 × 1000 = 21,600,000 ms, and one more ms puts gymTime just past six hours. The
		// next OpenGym sets each count to 2 and sandbagLeft shows it.
		BoxingPref.GetInstance().gymTime = GymAdapter.UnixTimeNow() - 6 * 3600 * 1000 - 1;
		OpenGym();
		Assert.Equal(2, BoxingPref.GetInstance().gymSandbagCount);
		Assert.Equal(2, BoxingPref.GetInstance().gymReflexbagCount);
		Assert.Equal("2", GameObjectPool.GetInstance().FindComponent<UILabel>("sandbagLeft").text);
	}

	[Fact]
	public void SandbagHitsAreJudgedByTheirTimingAndEarnPowerAndStamina()
	{
		TestScene.NewData();
		// The guide flag set to true lets the exercise start without the guide, and sandbag
		// progress starts at 15.
		BoxingPref.GetInstance().gymSandbagGuide = true;
		BoxingPref.GetInstance().sandbagProgress = 15;
		OpenExercise(GymExercise.ExerciseType.Sandbag);
		GymNewSandbag sandbag = GameObjectPool.GetInstance().FindComponent<GymNewSandbag>("GymNewSandbag");
		UISprite countdown = GameObjectPool.GetInstance().FindComponent<UISprite>("countdown");

		// The countdown shows 03_03 at about 2 s and 03_01 at about 4 s while the exercise is
		// still disabled. By about 5 s the countdown is gone and the timer runs.
		TestScene.Wait(2.1f);
		Assert.Equal("03_03", countdown.spriteName);
		TestScene.Wait(2f);
		Assert.Equal("03_01", countdown.spriteName);
		Assert.False(sandbag.Enable);
		TestScene.Wait(1f);
		Assert.False(countdown.enabled);
		Assert.True(sandbag.timer.isRunning);

		// Item 0: thrown early (not good, the item stays open), then within the perfect time: +2.
		GymNewSandbag.SandbagItem item = sandbag.exerciseItems[0];
		WaitUntilLanding(sandbag.timer, item.endTime, 0.5f);
		Throw(item.reaction);
		WaitUntilLanding(sandbag.timer, item.endTime, 0.05f);
		Throw(item.reaction);
		Assert.True(item.judged);
		// Item 1: a wrong punch is a miss; then within the good time: +1.
		item = sandbag.exerciseItems[1];
		WaitUntilLanding(sandbag.timer, item.endTime, 0.2f);
		// A jab on the other side: a right jab if the item wants a left jab, otherwise a left jab.
		// It leaves the item unjudged.
		Throw(item.reaction == GymExercise.SandbagReaction.leftJab ? GymExercise.SandbagReaction.rightJab : GymExercise.SandbagReaction.leftJab);
		Assert.False(item.judged);
		Throw(item.reaction);
		Assert.True(item.judged);
		// Items 2 and 3 perfect: 15 + 2 + 1 + 2 + 2 = 22.
		for(int i = 2; i < 4; i++)
		{
			item = sandbag.exerciseItems[i];
			WaitUntilLanding(sandbag.timer, item.endTime, 0.05f);
			Throw(item.reaction);
		}
		ExerciseAdapter adapter = GameObjectPool.GetInstance().FindComponent<ExerciseAdapter>("_UI");
		// upgradeCurrent is the progress value ExerciseAdapter holds for the running exercise.
		Assert.Equal(22f, adapter.upgradeCurrent);

		TestScene.Wait(30f);
		Assert.False(sandbag.timer.isRunning);
		// 22 became one point each of Power (20 to 21) and Stamina (40 to 41), with 2 left in
		// sandbagProgress, which fits one point per 20 progress. dailyTraining counts the finished
		// session and gym_next is shown.
		Assert.Equal(21f, Player().Power);
		Assert.Equal(41f, Player().Stamina);
		Assert.Equal(2f, BoxingPref.GetInstance().sandbagProgress);
		Assert.Equal(1, Jalrinor.Boxing.Achievements.BoxingAchievement.GetInstance().dailyTraining);
		Assert.True(GameObjectPool.GetInstance().Find("gym_next").active);
		Assert.Equal("Attack +1   Stamina +1", GameObjectPool.GetInstance().FindComponent<UILabel>("result").text);
	}

	[Fact]
	public void ReflexBagTapsOnTheBallsSideEarnSpeed()
	{
		TestScene.NewData();
		BoxingPref.GetInstance().gymReflexbagGuide = true;
		BoxingPref.GetInstance().reflexBagProgress = 17;
		OpenExercise(GymExercise.ExerciseType.ReflexBag);
		GymNewReflexbag reflexbag = GameObjectPool.GetInstance().FindComponent<GymNewReflexbag>("GymNewReflexbag");
		ExerciseAdapter adapter = GameObjectPool.GetInstance().FindComponent<ExerciseAdapter>("_UI");
		TestScene.Wait(5.1f);
		// exerciseItems is private on GymNewReflexbag, so it is read by reflection after the
		// countdown.
		List<GymNewReflexbag.ReflexItem> items = (List<GymNewReflexbag.ReflexItem>)
			typeof(GymNewReflexbag).GetField("exerciseItems", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(reflexbag);

		// The wrong side is a miss; the ball's side within the perfect time +2, within the good time +1.
		GymNewReflexbag.ReflexItem item = items[0];
		bool left = item.reaction == GymExercise.ReflexReaction.speedball_left_01;
		WaitUntilLanding(reflexbag.timer, item.endTime, 0.05f);
		// A tap on the side away from the ball leaves progress at 17. A tap on the ball's side
		// within 0.05 s of landing then adds 2.
		Gesture("OnTap", new TapGesture() { Position = left ? Right() : Left() });
		Assert.Equal(17f, adapter.upgradeCurrent);
		Gesture("OnTap", new TapGesture() { Position = left ? Left() : Right() });
		Assert.Equal(19f, adapter.upgradeCurrent);
		item = items[1];
		// 0.2 s before landing adds 1, taking progress from 19 to 20.
		WaitUntilLanding(reflexbag.timer, item.endTime, 0.2f);
		Gesture("OnTap", new TapGesture() { Position = item.reaction == GymExercise.ReflexReaction.speedball_left_01 ? Left() : Right() });
		Assert.Equal(20f, adapter.upgradeCurrent);

		TestScene.Wait(30f);
		Assert.Equal(31f, Player().Speed);
		// 17 + 2 + 1 = 20 turns into Speed +1, from 30 to 31, with nothing left over.
		Assert.Equal(0f, BoxingPref.GetInstance().reflexBagProgress);
		Assert.Equal("Speed +1", GameObjectPool.GetInstance().FindComponent<UILabel>("result").text);
	}

	[Fact]
	public void SquatTapsFillTheBarGradedWhenFullOrWhenTheLineTopsOut()
	{
		TestScene.NewData();
		BoxingPref.GetInstance().gymSquatGuide = true;
		BoxingPref.GetInstance().squatProgress = 18;
		OpenExercise(GymExercise.ExerciseType.Squat);
		QuickTap quickTap = GameObjectPool.GetInstance().FindComponent<QuickTap>("GymSquat");
		List<GymExercise.ReactionResult.State> states = new List<GymExercise.ReactionResult.State>();
		// Results arrive as ReactionResult events and are kept in order, so states[1] and
		// states[2] are the second and third judgements.
		EventManager.GetInstance().Register<GymExercise.ReactionResult>((r) => states.Add(r.state));
		TestScene.Wait(5.1f);

		// A full bar: perfect, and the bar starts again from empty.
		for(int i = 0; i < 20; i++)
		{
			Gesture("OnTap", new TapGesture() { Position = Left() });
		}
		// Assert.Single shows the twenty taps produced exactly one result, a Perfect.
		Assert.Equal(GymExercise.ReactionResult.State.Perfect, Assert.Single(states));
		Assert.Equal(0f, quickTap.targetScore);

		// Kept at about three quarters until the line tops out: good.
		while(states.Count < 2)
		{
			// Taps only while targetScore is below 75, stepping a frame on each pass, until a
			// second result is posted.
			if(quickTap.targetScore < 75)
			{
				Gesture("OnTap", new TapGesture() { Position = Left() });
			}
			Engine.Step();
		}
		Assert.Equal(GymExercise.ReactionResult.State.Good, states[1]);
		// Left to drain: not good.
		while(states.Count < 3)
		{
			Engine.Step();
		}
		Assert.Equal(GymExercise.ReactionResult.State.NotGood, states[2]);

		TestScene.Wait(30f);
		// 18 + 2 for the perfect + 1 for the good is 21. That becomes Defence and Health +1 (25 to
		// 26, 50 to 51) and leaves 1, so the not good added nothing.
		Assert.Equal(26f, Player().Resistance);
		Assert.Equal(51f, Player().Health);
		Assert.Equal(1f, BoxingPref.GetInstance().squatProgress);
		Assert.Equal("Defence +1   Health +1", GameObjectPool.GetInstance().FindComponent<UILabel>("result").text);
	}

	[Fact]
	public void AFirstExerciseWaitsForItsGuide()
	{
		TestScene.NewData();
		OpenExercise(GymExercise.ExerciseType.Squat);
		GymSquat squat = GameObjectPool.GetInstance().FindComponent<GymSquat>("GymSquat");
		Assert.True(GameObjectPool.GetInstance().Find("sqauttutorial").active);
		Assert.False(GameObjectPool.GetInstance().Find("sandbagtutorial").active);
		// With fresh data the squat guide opens, gymSquatGuide is already true, and the squat
		// stays disabled past the 5 s a guided start would take.
		Assert.True(BoxingPref.GetInstance().gymSquatGuide);
		TestScene.Wait(6f);
		Assert.False(squat.Enable);

		// A tap closes the guide; the countdown follows, then the exercise.
		GameObjectPool.GetInstance().Find("gymtutorialpanel").SendMessage("OnTap", new TapGesture());
		Engine.Step();
		Assert.False(GameObjectPool.GetInstance().Find("gymtutorialpanel").active);
		Assert.Equal("03_03", GameObjectPool.GetInstance().FindComponent<UISprite>("countdown").spriteName);
		TestScene.Wait(3.1f);
		Assert.True(squat.Enable);
		Assert.True(squat.timer.isRunning);
	}

	[Fact]
	public void PauseStopsTheExerciseAndContinueResumesIt()
	{
		TestScene.NewData();
		BoxingPref.GetInstance().gymSandbagGuide = true;
		OpenExercise(GymExercise.ExerciseType.Sandbag);
		TestScene.Wait(6f);
		Timer timer = GameObjectPool.GetInstance().FindComponent<GymNewSandbag>("GymNewSandbag").timer;

		TestScene.Tap("pause_gym");
		// Pause sets timeScale to 0, so a one-second wait leaves totalTime where it was.
		float paused = timer.totalTime;
		Assert.Equal(0f, Time.timeScale);
		Assert.True(GameObjectPool.GetInstance().Find("pausedpanel").active);
		TestScene.Wait(1f);
		Assert.Equal(paused, timer.totalTime);

		// The pause's toggles turn the music and the sound off; its help shows the exercise's guide, a tap closes it.
		TestScene.Tap("bg103gym");
		Assert.False(BoxingPref.GetInstance().musicOn);
		TestScene.Tap("bg101gym");
		Assert.False(BoxingPref.GetInstance().soundOn);
		TestScene.Tap("help_gym");
		Assert.True(GameObjectPool.GetInstance().Find("sandbagtutorial").active);
		GameObjectPool.GetInstance().Find("gymtutorialpanel").SendMessage("OnTap", new TapGesture());
		Assert.False(GameObjectPool.GetInstance().Find("gymtutorialpanel").active);

		TestScene.Tap("btn_gym_pp_continue");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(GameObjectPool.GetInstance().Find("pausedpanel").active);
		// After continue the timer is still stopped at 0.3 s and running by 0.6 s, so the exercise
		// resumes after a short delay.
		TestScene.Wait(0.3f);
		Assert.False(timer.isRunning);
		TestScene.Wait(0.3f);
		Assert.True(timer.isRunning);
		Assert.True(timer.totalTime > paused);

		// Sent to the background: paused as well, and continue comes back to the exercise.
		UnityHandler os = BoxingUnityHandler.GetInstance().gameObject.AddComponent<UnityHandler>();
		Engine.Step();
		os.Send(UnityHandler.Message.Pause);
		Assert.False(timer.isRunning);
		Assert.Equal(BoxingUIEpic.CharacterName.GymPause, BoxingUIEpic.GetInstance().potentate.Name);
		TestScene.Tap("btn_gym_pp_continue");
		Assert.Equal(BoxingUIEpic.CharacterName.Gym, BoxingUIEpic.GetInstance().potentate.Name);
		TestScene.Wait(0.6f);
		Assert.True(timer.isRunning);
	}

	[Fact]
	public void GymNextGoesBackToTheGymScreenAfterTheNotificationGuideOnce()
	{
		TestScene.NewData();
		OpenExercise(GymExercise.ExerciseType.Sandbag);

		TestScene.Tap("btn_gym_next");
		// On the first btn_gym_next the notification guide opens, tutorialNotification becomes
		// true and BoxingGym stays loaded.
		Assert.True(BoxingPref.GetInstance().tutorialNotification);
		Assert.True(GameObjectPool.GetInstance().Find("notificationpanel").active);
		Assert.Equal("BoxingGym", Application.loadedLevelName);

		// Closing the guide moves on, as does every later tap.
		TestScene.Tap("close_notificationguide");
		Engine.Run(2);
		Assert.Equal("BoxingLoading", Application.loadedLevelName);
		Assert.Equal("BoxingBoxer", SceneManager.GetInstance().targetLevelName);
		Assert.Equal(SceneType.Gym, ((BoxingBoxerSceneParam)SceneManager.GetInstance().GetSceneParams("BoxingBoxer")).sceneType);

		// With tutorialNotification now true, btn_gym_next goes to loading at once.
		OpenExercise(GymExercise.ExerciseType.Sandbag);
		TestScene.Tap("btn_gym_next");
		Engine.Run(2);
		Assert.Equal("BoxingLoading", Application.loadedLevelName);
	}

	[Fact]
	public void TheGymTutorialStepsThroughOnAFirstVisit()
	{
		TestScene.NewData();
		OpenGym(false);
		GameObject manager = GameObjectPool.GetInstance().Find("GymMainT");
		Assert.True(GameObjectPool.GetInstance().Find("UI_Tutorial_GymMain").active);
		Assert.True(GameObjectPool.GetInstance().FindComponent<UILabel>("gymmaintutorial_welcome").enabled);

		foreach(string step in new string[] { "dailytraining", "paytraining", "ragepunch", "skill", "gymvip", "final" })
		{
			// Each tap moves to the next step, and two frames let it enable its label. The step
			// name is passed as the assert message.
			manager.SendMessage("OnTap", new TapGesture());
			Engine.Run(2);
			Assert.True(GameObjectPool.GetInstance().FindComponent<UILabel>("gymmaintutorial_" + step).enabled, step);
		}
		Assert.False(GameObjectPool.GetInstance().FindComponent<UILabel>("gymmaintutorial_welcome").enabled);
		// tutorialGymMain stays false through the final step. Only the tap after final sets it and
		// hides the tutorial root.
		Assert.False(BoxingPref.GetInstance().tutorialGymMain);
		manager.SendMessage("OnTap", new TapGesture());
		Engine.Run(2);
		Assert.True(BoxingPref.GetInstance().tutorialGymMain);
		Assert.False(GameObjectPool.GetInstance().Find("UI_Tutorial_GymMain").active);

		// Later visits skip it.
		OpenGym();
		Assert.False(GameObjectPool.GetInstance().Find("UI_Tutorial_GymMain").active);
		// On the later visit, no AbsTutorial is found under GymMainT.
		Assert.Null(GameObjectPool.GetInstance().FindComponent<Jalrinor.Tutorials.AbsTutorial>("GymMainT"));
	}
}
