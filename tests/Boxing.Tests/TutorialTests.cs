using System;
using System.Collections.Generic;
using Jalrinor.Boxing.Tutorials;
using Jalrinor.Events;
using Jalrinor.Scenes;
using Jalrinor.Tutorials;
using Jalrinor.UI;
using UnityEngine;
using Xunit;
using static Jalrinor.Boxing.Utils.Res;

// The first-run fight tutorial: BoxingPlaying before tutorialPlaying is set, its steps on TutorialBoxerController.
public class TutorialTests
{
	const string Head = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 Head";

	// A boxer of the tutorial scene: its clips, rig, controller and movement, on its own layer.
	static TutorialBoxerController Boxer(string name, string layer, Vector3 position, int index)
	{
		GameObject boxer = Root(name);
		boxer.layer = LayerMask.NameToLayer(layer);
		boxer.transform.position = position;
		boxer.AddComponent<Animation>();
		GameObject bone = boxer;
		foreach(string part in Head.Split('/'))
		{
			bone = TestScene.Make(part, bone);
			bone.layer = boxer.layer;
		}
		bone.AddComponent<CapsuleCollider>();
		TestScene.Make("Bip001 R Hand", boxer).AddComponent<CollisionTrigger>();
		boxer.AddComponent<InitializerBoxer>().defaultInfo = false;
		boxer.AddComponent<AnimationMover>();
		TutorialBoxerController controller = boxer.AddComponent<TutorialBoxerController>();
		controller.playerIndex = index;
		boxer.AddComponent<BoxerMovement>().boxerController = controller;
		return controller;
	}

	static T Widget<T>(string name, GameObject parent, bool active = true) where T : Component
	{
		GameObject go = TestScene.Make(name, parent, active);
		return go.AddComponent<T>();
	}

	// A finger hint: sprite, anchor and the tweens that move and animate it (off until a step starts them).
	static void Finger(string name, GameObject parent)
	{
		GameObject finger = TestScene.Make(name, parent, false);
		UISprite sprite = finger.AddComponent<UISprite>();
		finger.AddComponent<UIAnchor>();
		TweenSprite tweenSprite = finger.AddComponent<TweenSprite>();
		tweenSprite.target = sprite;
		tweenSprite.enabled = false;
		finger.AddComponent<TweenAnchor>().enabled = false;
	}

	static void Frame(string name, GameObject parent)
	{
		GameObject frame = TestScene.Make(name, parent);
		frame.AddComponent<UIAnchor>();
		frame.AddComponent<UIStretch>();
	}

	static QuickTap TapPanel(string panel, string name)
	{
		GameObject tapPanel = Root(panel);
		return Widget<QuickTap>(name, tapPanel);
	}

	static readonly List<GameObject> roots = new List<GameObject>();

	// The scene's objects all exist, their editor fields set, before any of them wakes.
	static GameObject Root(string name)
	{
		GameObject root = TestScene.Make(name, null, false);
		roots.Add(root);
		return root;
	}

	// BoxingPlaying as its scene holds it for the tutorial.
	static void BuildPlaying()
	{
		roots.Clear();
		TutorialBoxerController player1 = Boxer("player1", R.Layer.Player1, GameManager.player1TutorialPosition, 1);
		TutorialBoxerController player2 = Boxer("player2", R.Layer.Player2, GameManager.player2TutorialPosition, 2);
		player1.GetComponent<BoxerMovement>().opponent = player2.gameObject;
		player2.GetComponent<BoxerMovement>().opponent = player1.gameObject;

		// The tutorial's screen: the text frame, the step labels, the hints and the buttons.
		GameObject panel = Root("tutorialpanel");
		GameObject frame01 = TestScene.Make("frame01", panel);
		frame01.AddComponent<UIAnchor>();
		Widget<UILabel>("tutorial_text", frame01);
		Widget<UILabel>("tutorial_continue", frame01);
		foreach(string step in new[] { "rightjab", "lefthook", "righthook", "rightuppercut", "block", "dodge", "recover", "clinch", "clinching" })
		{
			Widget<UILabel>("tutorial_" + step, panel).enabled = false;
		}
		Finger("inv_finger01", panel);
		Finger("finger02", panel);
		Widget<UILabel>("tap01", panel);
		Widget<UILabel>("tap02", panel);
		TestScene.Make("left_screen", panel);
		TestScene.Make("right_screen", panel);
		foreach(string path in new[] { "path01", "path02", "path03", "path04" })
		{
			Widget<UISprite>(path, panel).enabled = false;
		}
		TestScene.Button("dodge01_tutorial", panel);
		TestScene.Button("inv_dodge02_tutorial", panel);
		TestScene.Button("clinch_tutorial", panel);
		GameObject tutorialFrame = TestScene.Make("tutorial_frame", panel);
		tutorialFrame.AddComponent<UIAnchor>();
		tutorialFrame.AddComponent<UIStretch>();
		tutorialFrame.AddComponent<TweenAnchor>().enabled = false;
		tutorialFrame.AddComponent<TweenStretch>().enabled = false;
		Root("logo_title");
		Root("logo_flash");
		Root("logo_continue").AddComponent<UILabel>().enabled = false;

		// The fight's screen as far as the tutorial uses it.
		GameObject fightpanel = Root("fightpanel");
		Frame("healthprogress01", fightpanel);
		Frame("staminaprogress01", fightpanel);
		Frame("bg04", fightpanel);
		GameObject rageIcon = TestScene.Button("ragefire01", fightpanel);
		rageIcon.AddComponent<UISprite>();
		rageIcon.SetActive(false);
		TestScene.Make("flame01", fightpanel, false);
		Widget<UISprite>("rage01", fightpanel, false).enabled = false;
		Widget<UISprite>("blackfight", fightpanel).enabled = false;
		Root("blood");
		Root("black");
		Root("_TimerGame").AddComponent<Timer>();

		GameObject recover = Root("UITapRecover");
		UITapRecover tapRecover = recover.AddComponent<UITapRecover>();
		tapRecover.quickTap = TapPanel("tappanel01", "recoverTap");
		tapRecover.recoverProgress = Widget<UISprite>("recoverprogress", recover);
		tapRecover.recoverProgressDot = Widget<UIAnchor>("recoverprogressdot", recover);
		tapRecover.time0 = Widget<UISprite>("time0", recover);
		tapRecover.time1 = Widget<UISprite>("time1", recover);
		TestScene.Make("ui_recover_time", recover);
		recover.AddComponent<TapRecognizer>();

		GameObject clinch = Root("UITapClinch");
		UITapClinch tapClinch = clinch.AddComponent<UITapClinch>();
		tapClinch.quickTap = TapPanel("tappanel02", "clinchTap");
		tapClinch.clinchButton = TestScene.Button("clinch01", clinch);
		tapClinch.clinchProgress = Widget<UISprite>("clinchprogress", clinch);
		tapClinch.clinchProgressDot = Widget<UIAnchor>("clinchprogressdot", clinch);
		clinch.AddComponent<TapRecognizer>();

		GameObject ui = Root("_UI");
		PlayingPanelAdapter panelAdapter = ui.AddComponent<PlayingPanelAdapter>();
		panelAdapter.player1UI = PanelUI("1", ui);
		panelAdapter.player2UI = PanelUI("2", ui);
		ui.AddComponent<RoundStatsAdapter>();
		ui.AddComponent<BoxingUIEpic>();
		ui.AddComponent<BoxingUIHandler>();

		GameObject game = Root("_Game");
		BoxingGameInfo gameInfo = game.AddComponent<BoxingGameInfo>();
		gameInfo.player1BoxerController = player1;
		gameInfo.player2BoxerController = player2;
		gameInfo.playerIndex = 1;
		gameInfo.opponentIndex = 2;
		GameManager gameManager = game.AddComponent<GameManager>();
		gameManager.player1 = player1.gameObject;
		gameManager.player2 = player2.gameObject;
		game.AddComponent<BoxerRecover>();
		game.AddComponent<BoxerDistance>().isEnable = false;
		game.AddComponent<BoxerClinch>();
		game.AddComponent<PlayingTutorial>();

		foreach(GameObject root in roots)
		{
			root.SetActive(true);
		}
	}

	static PlayingPanelAdapter.BoxerInfoUI PanelUI(string index, GameObject parent)
	{
		PlayingPanelAdapter.BoxerInfoUI boxerUI = new PlayingPanelAdapter.BoxerInfoUI();
		boxerUI.uiPlayerName = Widget<UILabel>("name0" + index, parent);
		boxerUI.uiPlayerHealth = Widget<UISprite>("health0" + index, parent);
		boxerUI.uiPlayerStamina = Widget<UISprite>("stamina0" + index, parent);
		boxerUI.uiPlayerAnger = Widget<UISprite>("anger0" + index, parent);
		return boxerUI;
	}

	// --- the player's moves, as the gesture library and NGUI hand them to the game ---

	static GameObject Manager()
	{
		return GameObjectPool.GetInstance().Find("_BoxingTutorialManager");
	}

	static AbsTutorial Step()
	{
		GameObject manager = Manager();
		return manager == null ? null : manager.GetComponent<BoxingTutorial>();
	}

	// The gesture library and NGUI's camera hand input to the game during a frame, as this does.
	class Fingers : MonoBehaviour
	{
		public Action move;

		void Update()
		{
			Destroy(gameObject);
			move();
		}
	}

	static void During(Action move)
	{
		new GameObject("fingers").AddComponent<Fingers>().move = move;
		Engine.Step();
	}

	// A tap on the screen reaches the objects whose tap recognizer is on.
	static void TapScreen(GameObject go, float x)
	{
		During(() =>
		{
			if(go.GetComponent<TapRecognizer>() != null)
			{
				go.SendMessage("OnTap", new TapGesture { Position = new Vector2(x, 360) }, SendMessageOptions.DontRequireReceiver);
			}
		});
	}

	static void TapScreen(float x = 900)
	{
		TapScreen(Manager(), x);
	}

	static void Swipe(FingerGestures.SwipeDirection direction, float startX)
	{
		During(() =>
		{
			GameObject manager = Manager();
			if(manager.GetComponent<SwipeRecognizer>() != null)
			{
				manager.SendMessage("OnSwipe", new SwipeGesture { Direction = direction, StartPosition = new Vector2(startX, 200) }, SendMessageOptions.DontRequireReceiver);
			}
		});
	}

	static void Press(string button, bool pressed)
	{
		During(() => GameObjectPool.GetInstance().Find(button).SendMessage("OnPress", pressed));
	}

	static void Taps(string panel, int count)
	{
		for(int i = 0; i < count; i++)
		{
			TapScreen(GameObjectPool.GetInstance().Find(panel), 300);
		}
	}

	// A punch of the one boxer reaches the other's head.
	static void Hit(string puncher, string punched)
	{
		Collider head = GameObjectPool.GetInstance().Find(punched).transform.Find(Head).GetComponent<Collider>();
		During(() => GameObjectPool.GetInstance().Find(puncher).transform.Find("Bip001 R Hand").SendMessage("OnTriggerEnter", head));
	}

	static string Text(string label)
	{
		return GameObjectPool.GetInstance().FindComponent<UILabel>(label).text;
	}

	static bool Shown(string name)
	{
		return GameObjectPool.GetInstance().Find(name).activeInHierarchy;
	}

	static void StartsWith<T>(Action check = null) where T : BoxingTutorial
	{
		Assert.IsType<T>(Step());
		if(check != null)
		{
			check();
		}
	}

	static TutorialBoxerController Player(string name)
	{
		return GameObjectPool.GetInstance().FindComponent<TutorialBoxerController>(name);
	}

	// Steps ended in an earlier run, as the tutorial keeps them.
	static void Done(params string[] steps)
	{
		foreach(string step in steps)
		{
			PlayerPrefs.SetInt("T_" + step, 1);
		}
	}

	// A loading scene sends a first start to the tutorial; it shows the logo until a tap once its label is up.
	static void FirstStart(params string[] done)
	{
		TestScene.NewData();
		Done(done);
		Engine.Scenes["BoxingLoading"] = Program.BuildLoading;
		Engine.Scenes["BoxingPlaying"] = BuildPlaying;
		Application.LoadLevel("BoxingLoading");
		TestScene.Wait(0.5f);
		Assert.Equal("BoxingPlaying", Application.loadedLevelName);
		TestScene.Wait(0.1f);
		TapScreen();
		StartsWith<ShowLogo>(() => Assert.False(Shown("fightpanel")));
		TestScene.Wait(2.5f);
		Assert.True(GameObjectPool.GetInstance().FindComponent<UILabel>("logo_continue").enabled);
		TapScreen();
		TestScene.Wait(0.1f);
	}

	[Fact]
	public void TheFightTutorialTeachesEachMoveAndLeadsToTheProfile()
	{
		FirstStart();

		StartsWith<Welcome>(() => Assert.Equal(Str.Tutorials.WELCOME, Text("tutorial_text")));
		TapScreen();
		TestScene.Wait(0.1f);

		StartsWith<RightJab>(() => Assert.True(Shown("right_screen")));
		TapScreen(900);
		TestScene.Wait(1.1f);
		TapScreen(900);
		Assert.Equal(Str.Tutorials.RIGHT_JAB + "(2/2)", Text("tutorial_rightjab"));
		TestScene.Wait(1.1f);

		StartsWith<LeftHook>(() => Assert.Equal(Str.Tutorials.LEFT_HOOK, Text("tutorial_text")));
		Swipe(FingerGestures.SwipeDirection.Right, 300);
		TestScene.Wait(1.1f);
		Swipe(FingerGestures.SwipeDirection.Right, 300);
		TestScene.Wait(1.1f);

		StartsWith<RightHook>(() => Assert.Equal(Str.Tutorials.RIGHT_HOOK, Text("tutorial_text")));
		Swipe(FingerGestures.SwipeDirection.Left, 900);
		TestScene.Wait(1.1f);
		Swipe(FingerGestures.SwipeDirection.Left, 900);
		TestScene.Wait(1.1f);

		StartsWith<RightUppercut>(() => Assert.Equal(Str.Tutorials.RIGHT_UPPERCUT, Text("tutorial_text")));
		Swipe(FingerGestures.SwipeDirection.Up, 900);
		TestScene.Wait(1.1f);
		Swipe(FingerGestures.SwipeDirection.Up, 900);
		TestScene.Wait(1.1f);

		StartsWith<Block>(() => Assert.True(Shown("inv_dodge02_tutorial")));
		Press("inv_dodge02_tutorial", true);
		TestScene.Wait(0.1f);

		StartsWith<Dodge>(() => Assert.True(Shown("dodge01_tutorial")));
		TestScene.Tap("dodge01_tutorial");
		TestScene.Wait(2.1f);

		// The opponent's jab lands (physics would raise it) and knocks the player down; taps get him up.
		StartsWith<KnockDown>();
		Hit("player2", "player1");
		Assert.True(Player("player1").IsPlaying(BoxerUtils.Strategy.knockdown_back));
		Assert.False(Player("player1").IsEnable);
		TestScene.Wait(2.1f);
		Assert.True(Player("player1").IsPlaying(BoxerUtils.Strategy.clinch_recover_01));
		TestScene.Wait(1.5f);
		Assert.Equal(Str.Tutorials.KNOCK_DOWN, Text("tutorial_text"));
		Assert.True(Shown("tappanel01"));
		Taps("UITapRecover", 15);
		Assert.True(Player("player1").IsEnable);
		TestScene.Wait(0.1f);

		// The clinch button comes up a second after the opponent's uppercut; rapid taps win the clinch.
		StartsWith<Clinch>();
		TestScene.Wait(1.1f);
		Assert.True(Shown("clinch_tutorial"));
		TestScene.Tap("clinch_tutorial");
		TestScene.Wait(0.1f);
		StartsWith<Clinching>(() => Assert.True(Shown("tappanel02")));
		Taps("UITapClinch", 10);
		TestScene.Wait(0.1f);

		StartsWith<Hp>(() => Assert.True(Shown("fightpanel")));
		TestScene.Wait(1.1f);
		TapScreen();
		TestScene.Wait(0.1f);
		StartsWith<St>(() => Assert.Equal(Str.Tutorials.ST, Text("tutorial_text")));
		TestScene.Wait(1.6f);
		TapScreen();
		TestScene.Wait(0.1f);
		StartsWith<Rage>(() => Assert.Equal(Str.Tutorials.RAGE, Text("tutorial_text")));
		TapScreen();
		TestScene.Wait(0.1f);

		// The rage punch ends the tutorial: the flag is set and the loading scene goes on to the profile.
		StartsWith<RagePunchTutorial>();
		TestScene.Wait(1.1f);
		Assert.True(Shown("ragefire01"));
		TestScene.Tap("ragefire01");
		// The punch is thrown once: a second tap while the knockdown plays out does not throw it again.
		TestScene.Wait(1.5f);
		TestScene.Tap("ragefire01");
		Assert.False(GameObjectPool.GetInstance().Find("player1").animation.IsPlaying("ragepunch01_hit"));
		TestScene.Wait(2f);
		Assert.True(BoxingPref.GetInstance().tutorialPlaying);
		Assert.Equal("BoxingBoxer", Application.loadedLevelName);
		Assert.Equal(SceneType.Profile, ((BoxingBoxerSceneParam)SceneManager.GetInstance().GetSceneParams("BoxingBoxer")).sceneType);
	}

	[Fact]
	public void AStepGivenTheWrongMoveStaysOnIt()
	{
		FirstStart("Welcome");

		// The jab wants a tap on the right half, one at a time.
		StartsWith<RightJab>();
		TapScreen(300);
		TapScreen(900);
		TapScreen(900);
		Assert.Equal(Str.Tutorials.RIGHT_JAB + "(1/2)", Text("tutorial_rightjab"));
		TestScene.Wait(1.1f);
		TapScreen(900);
		TestScene.Wait(1.1f);

		// The left hook wants a slide to the right.
		StartsWith<LeftHook>();
		Swipe(FingerGestures.SwipeDirection.Left, 300);
		Swipe(FingerGestures.SwipeDirection.Up, 300);
		Assert.Equal(Str.Tutorials.LEFT_HOOK + "(0/2)", Text("tutorial_lefthook"));
		Done("RightHook");
		Swipe(FingerGestures.SwipeDirection.Right, 300);
		TestScene.Wait(1.1f);
		Swipe(FingerGestures.SwipeDirection.Right, 300);
		TestScene.Wait(1.1f);

		// The uppercut wants a slide up that starts on the right half.
		StartsWith<RightUppercut>();
		Swipe(FingerGestures.SwipeDirection.Up, 300);
		Swipe(FingerGestures.SwipeDirection.Left, 900);
		Assert.Equal(Str.Tutorials.RIGHT_UPPERCUT + "(0/2)", Text("tutorial_rightuppercut"));
		Done("RightUppercut", "Block");
		Swipe(FingerGestures.SwipeDirection.Up, 900);
		TestScene.Wait(1.1f);
		Swipe(FingerGestures.SwipeDirection.Up, 900);
		TestScene.Wait(1.1f);

		// The dodge wants its arrow button; a tap on the screen or another button does nothing.
		StartsWith<Dodge>();
		TapScreen();
		TestScene.Tap("clinch_tutorial");
		TestScene.Wait(2.1f);
		StartsWith<Dodge>(() => Assert.True(Shown("dodge01_tutorial")));
	}

	[Fact]
	public void ALaterStartSkipsTheTutorialOnceItEnded()
	{
		// A run cut short goes on at the first step not yet ended, after the logo.
		FirstStart("Welcome", "RightJab", "LeftHook", "RightHook", "RightUppercut", "Block", "Dodge", "KnockDown", "Clinching", "Hp", "St");
		StartsWith<Rage>();
		TapScreen();
		TestScene.Wait(1.1f);
		TestScene.Tap("ragefire01");
		Assert.False(BoxingPref.GetInstance().tutorialPlaying);
		TestScene.Wait(3.5f);
		Assert.Equal("BoxingBoxer", Application.loadedLevelName);

		// The next start of the game reads the flag the tutorial saved.
		List<string> loaded = new List<string>();
		Engine.Reset();
		Engine.SceneLoaded += loaded.Add;
		Application.LoadLevel("BoxingLoading");
		TestScene.Wait(0.5f);
		Assert.Equal(new[] { "BoxingLoading", "BoxingBoxer" }, loaded);
	}
}
