/*
 * Drives the boxing fight scene end to end in xUnit tests on a stepped engine. BuildPlaying
 * assembles the BoxingPlaying scene object by object. Fight fills the scene parameters with two
 * database boxers and loads the scene. WaitFor and TestScene.Wait then advance game time until the
 * state, round or round clock reaches what a test expects. Land, KnockDown and direct calls on
 * BoxerAnimationListener stand in for physics contacts and clip events, so tests push punches,
 * taps, drags and events straight into the game and read back BoxingGameInfo, RoundManager, pooled
 * UI objects and the stored coins or energy. Every test starts from TestScene.NewData, directly or
 * through PlayerFight, and the final-stats tests build BoxingSelectBoxer with BuildFinalStats and
 * load back into the fight from there.
 */
using System.Collections.Generic;
using Jalrinor.Events;
using Jalrinor.Scenes;
using UnityEngine;
using Xunit;

// The fight: BoxingPlaying from GameManager's start to the scoreboard, and the final stats after it.
public class FightTests
{
	/// <summary>
	/// Rig path from the model root to the neck bone. Boxer builds this chain plus the head below
	/// it, Land appends the head to find its collider, and the decision test compares the camera's
	/// LookAt target with the winner's object at this path.
	/// </summary>
	const string Neck = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck";

	/// <summary>
	/// Makes a GameObject through TestScene.Make, active unless told otherwise, and returns a new T
	/// component on it, so a name and a component come from one call.
	/// </summary>
	static T Widget<T>(string name, GameObject parent = null, bool active = true) where T : Component
	{
		return TestScene.Make(name, parent, active).AddComponent<T>();
	}

	// A boxer model: its clips, the rig down to the head (the head's collider on the boxer's layer), a glove trigger.
	static GameObject Boxer(string name, string layer, Vector3 position)
	{
		// Made inactive so every component and field below is in place before BuildPlaying
		// activates the boxer.
		GameObject boxer = TestScene.Make(name, null, false);
		// The layer is set on the root and, in the loop, on each bone, so the head's collider ends
		// up on the same layer as its boxer.
		boxer.layer = LayerMask.NameToLayer(layer);
		boxer.transform.position = position;
		Animation animation = boxer.AddComponent<Animation>();
		GameObject bone = boxer;
		// Builds Bip001 down to Bip001 Head one child at a time; after the loop bone is the head,
		// which gets the capsule collider and becomes the listener's head.
		foreach(string part in (Neck + "/Bip001 Head").Split('/'))
		{
			bone = TestScene.Make(part, bone);
			bone.layer = boxer.layer;
		}
		bone.AddComponent<CapsuleCollider>();
		// The right hand is a direct child of the root, outside the rig chain; Land finds it by
		// this name and sends the trigger message to its CollisionTrigger.
		TestScene.Make("Bip001 R Hand", boxer).AddComponent<CollisionTrigger>();
		boxer.AddComponent<CharacterController>();
		boxer.AddComponent<InitializerBoxer>().defaultInfo = false;
		boxer.AddComponent<AnimationMover>();
		BoxerAnimationListener listener = boxer.AddComponent<BoxerAnimationListener>();
		listener.selfAnimation = animation;
		listener.head = bone;
		boxer.AddComponent<BoxerMovement>();
		return boxer;
	}

	/// <summary>
	/// Makes count labels named name followed by 0 to count - 1, so Labels("total_p1_", scoreboard,
	/// 3) gives total_p1_0 to total_p1_2, the names the decision test reads back.
	/// </summary>
	static List<UILabel> Labels(string name, GameObject parent, int count)
	{
		List<UILabel> labels = new List<UILabel>();
		for(int i = 0; i < count; i++)
		{
			labels.Add(Widget<UILabel>(name + i, parent));
		}
		return labels;
	}

	/// <summary>
	/// The index goes after a literal 0, so index "1" yields name01, healthprogress01,
	/// staminaprogress01 and rageprogress01.
	/// </summary>
	static PlayingPanelAdapter.BoxerInfoUI PanelUI(string index, GameObject parent)
	{
		PlayingPanelAdapter.BoxerInfoUI boxerUI = new PlayingPanelAdapter.BoxerInfoUI();
		boxerUI.uiPlayerName = Widget<UILabel>("name0" + index, parent);
		boxerUI.uiPlayerHealth = Widget<UISprite>("healthprogress0" + index, parent);
		boxerUI.uiPlayerStamina = Widget<UISprite>("staminaprogress0" + index, parent);
		boxerUI.uiPlayerAnger = Widget<UISprite>("rageprogress0" + index, parent);
		return boxerUI;
	}

	/// <summary>
	/// Same naming as PanelUI: index "1" yields statsname01 and percent01, which FinalStats reads
	/// once the final stats scene has loaded.
	/// </summary>
	static RoundStatsAdapter.RoundStatsViewHolder StatsUI(string index, GameObject parent)
	{
		RoundStatsAdapter.RoundStatsViewHolder stats = new RoundStatsAdapter.RoundStatsViewHolder();
		stats.name = Widget<UILabel>("statsname0" + index, parent);
		stats.thrown = Widget<UILabel>("thrown0" + index, parent);
		stats.landed = Widget<UILabel>("landed0" + index, parent);
		stats.percent = Widget<UILabel>("percent0" + index, parent);
		return stats;
	}

	/// <summary>
	/// Makes an object named panel and a child named panel_tap that carries the QuickTap; the
	/// clinch test fetches it as tappanel02_tap.
	/// </summary>
	static QuickTap TapPanel(string panel, GameObject parent)
	{
		return Widget<QuickTap>(panel + "_tap", TestScene.Make(panel, parent));
	}

	// BoxingPlaying as the scene holds it: editor fields are set before the objects wake.
	static void BuildPlaying()
	{
		// Each boxer starts at GameManager's ready position for its side and on its own layer. The
		// two are linked as each other's opponent before anything is activated.
		GameObject player1 = Boxer("player1", R.Layer.Player1, GameManager.player1ReadyPosition);
		GameObject player2 = Boxer("player2", R.Layer.Player2, GameManager.player2ReadyPosition);
		player1.GetComponent<BoxerMovement>().opponent = player2;
		player2.GetComponent<BoxerMovement>().opponent = player1;

		// The game's managers, awake once the scene is built.
		GameObject game = TestScene.Make("_Game", null, false);
		game.AddComponent<BoxingGameInfo>();
		GameManager gameManager = game.AddComponent<GameManager>();
		gameManager.player1 = player1;
		gameManager.player2 = player2;
		game.AddComponent<BoxerRecover>();
		game.AddComponent<BoxerDistance>();
		game.AddComponent<BoxerClinch>();
		game.AddComponent<CameraController>();
		// The cameras and the spots they are moved to.
		foreach(string spot in new[] { "showtime1_camera", "showtime2_camera", "gameover_win_camera", "gameover_lose_camera",
			"roundgirl_camera1", "roundgirl_camera2", "roundgirl_camera3", "Environment" })
		{
			// These named objects must exist before the pool lookups at the end of this method,
			// which find showtime1_camera by name.
			TestScene.Make(spot);
		}
		// The holder stays inactive while its Tracer, the camera and round_camera are set up, and
		// is activated only once all of them are in place.
		GameObject holder = TestScene.Make("playing_camera_holder", null, false);
		Tracer tracer = holder.AddComponent<Tracer>();
		tracer.location = player1;
		tracer.target = player2;
		GameObject camera = TestScene.Make("playing_camera", holder);
		// The round camera's pose moves with the holder, as the camera does.
		TestScene.Make("round_camera", holder).transform.localPosition = new Vector3(0f, 1f, -3f);
		camera.AddComponent<CameraShake>();
		camera.AddComponent<BlurEffect>();
		camera.AddComponent<Animation>();
		camera.AddComponent<CameraAnimtion>();
		LookAt lookAt = camera.AddComponent<LookAt>();
		lookAt.location = holder;
		lookAt.target = player2;
		// LookAt starts disabled, targeting the opponent; the decision test later reads its target
		// from the pooled playing_camera.
		lookAt.enabled = false;
		holder.SetActive(true);

		// The fight's screen.
		GameObject fightpanel = TestScene.Make("fightpanel", null, false);
		GameObject panel01 = TestScene.Make("fightpanel01", fightpanel);
		TestScene.Make("fightpanel02", fightpanel);
		TestScene.Make("fightpanel03", fightpanel);
		TestScene.Button("inv_dodge02", fightpanel);
		// ragefire01 is a tappable button with its own sprite, which the rage test taps;
		// ragefire02 is only a sprite. RagePunchController gets both by name at the end.
		TestScene.Button("ragefire01", fightpanel).AddComponent<UISprite>();
		Widget<UISprite>("ragefire02", fightpanel);
		TestScene.Make("flame01", fightpanel, false);
		TestScene.Make("flame02", fightpanel, false);
		foreach(string title in new[] { "round_title", "fight_title", "ko_title", "youwin_title", "youlose_title" })
		{
			// The titles sit at the root, inactive; the KO test expects ko_title and youwin_title
			// to become active.
			TestScene.Make(title, null, false);
		}
		Widget<UILabel>("guide_text", null, false);
		foreach(string blood in new[] { "blood01", "blood02", "blood03", "blood04" })
		{
			Widget<UISprite>(blood, fightpanel).enabled = false;
		}
		Widget<TweenAlpha>("blood");
		TestScene.Make("black");
		TestScene.Make("pausedpanel", null, false);
		// Both panels start inactive; the decision and KO tests expect scoreboardpanel to be
		// active after the result.
		GameObject roundStats = TestScene.Make("roundstatspanel", null, false);
		GameObject scoreboard = TestScene.Make("scoreboardpanel", null, false);
		Widget<UILabel>("txt01", scoreboard);
		Widget<UILabel>("txt02", scoreboard);

		// Every UITapRecover field points at a child of its own object, and the object is
		// activated only after all five fields are set.
		GameObject recover = TestScene.Make("UITapRecover", null, false);
		UITapRecover tapRecover = recover.AddComponent<UITapRecover>();
		tapRecover.quickTap = TapPanel("tappanel01", recover);
		tapRecover.recoverProgress = Widget<UISprite>("recoverprogress", recover);
		tapRecover.recoverProgressDot = Widget<UIAnchor>("recoverprogressdot", recover);
		tapRecover.time0 = Widget<UISprite>("time0", recover);
		tapRecover.time1 = Widget<UISprite>("time1", recover);
		recover.SetActive(true);

		GameObject clinch = TestScene.Make("UITapClinch", null, false);
		UITapClinch tapClinch = clinch.AddComponent<UITapClinch>();
		tapClinch.quickTap = TapPanel("tappanel02", clinch);
		// The clinch button sits under fightpanel, not under the clinch object; the clinch test
		// waits for it to show once health is low.
		tapClinch.clinchButton = TestScene.Button("clinch", fightpanel);
		tapClinch.clinchProgress = Widget<UISprite>("clinchprogress", clinch);
		tapClinch.clinchProgressDot = Widget<UIAnchor>("clinchprogressdot", clinch);
		clinch.SetActive(true);
		fightpanel.SetActive(true);

		// _UI holds every adapter and handler, and each view field is filled before the object is
		// activated.
		GameObject ui = TestScene.Make("_UI", null, false);
		PlayingPanelAdapter panelAdapter = ui.AddComponent<PlayingPanelAdapter>();
		panelAdapter.player1UI = PanelUI("1", panel01);
		panelAdapter.player2UI = PanelUI("2", panel01);
		RoundStatsAdapter statsAdapter = ui.AddComponent<RoundStatsAdapter>();
		statsAdapter.player1Stats = StatsUI("1", roundStats);
		statsAdapter.player2Stats = StatsUI("2", roundStats);
		GameInfoAdapter infoAdapter = ui.AddComponent<GameInfoAdapter>();
		infoAdapter.uiGameRound = Widget<UILabel>("round_num0_title", ui);
		infoAdapter.uiGameResult = Widget<UILabel>("result_title", ui);
		ui.AddComponent<GameTimer>().timeLabel = Widget<UILabel>("time_title", ui);
		UIHandlerScoreboard board = ui.AddComponent<UIHandlerScoreboard>();
		board.winDecision = Widget<UILabel>("windecision", scoreboard);
		board.winnerName = Widget<UILabel>("winnername", scoreboard);
		board.rewardCoins = Widget<UILabel>("rewardcoins", scoreboard);
		// Three judges: names, per-judge player names and totals take three labels each, and each
		// judge's round scores take twelve labels per player.
		board.refereeNames = Labels("referee", scoreboard, 3);
		board.refereePlayer1Names = Labels("referee_p1_", scoreboard, 3);
		board.refereePlayer2Names = Labels("referee_p2_", scoreboard, 3);
		board.refereePlayer1Total = Labels("total_p1_", scoreboard, 3);
		board.refereePlayer2Total = Labels("total_p2_", scoreboard, 3);
		board.referee1Player1Score = Labels("score1_p1_", scoreboard, 12);
		board.referee1Player2Score = Labels("score1_p2_", scoreboard, 12);
		board.referee2Player1Score = Labels("score2_p1_", scoreboard, 12);
		board.referee2Player2Score = Labels("score2_p2_", scoreboard, 12);
		board.referee3Player1Score = Labels("score3_p1_", scoreboard, 12);
		board.referee3Player2Score = Labels("score3_p2_", scoreboard, 12);
		ui.AddComponent<CameraHelper>();
		ui.AddComponent<BoxingUIEpic>();
		ui.AddComponent<BoxingUIHandler>();
		ui.SetActive(true);

		// Found through the pool by name, so the objects made earlier must already exist.
		// roundCamera is the pose the playing camera returns to after the round girl's shots.
		gameManager.showtime1Camera = GameObjectPool.GetInstance().Find("showtime1_camera");
		gameManager.roundCamera = GameObjectPool.GetInstance().Find("round_camera");
		// Skills and rage punches read the controllers that the fight's start (on "_UI") makes.
		game.AddComponent<SkillController>();
		RagePunchController rage = game.AddComponent<RagePunchController>();
		rage.player1Rage = GameObjectPool.GetInstance().FindComponent<UISprite>("ragefire01");
		rage.player2Rage = GameObjectPool.GetInstance().FindComponent<UISprite>("ragefire02");

		// Activation order: the boxers first, then _Game with its managers, after _UI and the
		// camera holder are already active.
		player1.SetActive(true);
		player2.SetActive(true);
		game.SetActive(true);
	}

	// The round girl's prefab: her walk, the bone the camera follows, the brand in her hand.
	static void BuildRoundGirl(GameObject path)
	{
		// The girl goes under the instantiated path object, and Brand later searches the clone for
		// this exact chain.
		GameObject girl = TestScene.Make("Roundgirl", path);
		girl.AddComponent<Animation>();
		GameObject bone = girl;
		foreach(string part in "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1".Split('/'))
		{
			bone = TestScene.Make(part, bone);
		}
		// Bone001 is a side branch off Spine1. bone is not reassigned here, so the arm chain
		// continues from Spine1, not from Bone001.
		TestScene.Make("Bone001", bone);
		foreach(string part in "Bip001 Neck/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/roundbrand_01".Split('/'))
		{
			bone = TestScene.Make(part, bone);
		}
		// The brand's MeshRenderer carries the round's texture, whose name Brand reads from its
		// material.
		bone.AddComponent<MeshRenderer>();
	}

	static BoxerInfo Boxer(string uid)
	{
		// Reads the boxer row by uid from the database and wraps it in a new BoxerInfo.
		return new BoxerInfo(BoxingSqlite.GetInstance().GetBoxer(uid));
	}

	// A quick-play fight between two boxers of the database, seen from the given side.
	static void Fight(PlayingView view, string boxer1 = "Boxer_01", string boxer2 = "Boxer_02")
	{
		// Both tutorial flags are set to true before the scene loads, as FinalStats does. The
		// BoxingPlaying parameters are filled in place and handed to SceneManager, so the loaded
		// scene sees QuickPlay, the view and both boxers.
		BoxingPref.GetInstance().tutorialPlaying = true;
		BoxingPref.GetInstance().tutorialProfile = true;
		BoxingPlayingSceneParam param = BoxingSceneParam.Get("BoxingPlaying") as BoxingPlayingSceneParam;
		param.sceneType = SceneType.QuickPlay;
		param.playingView = view;
		param.player1Info = Boxer(boxer1);
		param.player2Info = Boxer(boxer2);
		SceneManager.GetInstance().SetSceneParams("BoxingPlaying", param);
		// The plain and the _low round-girl prefabs build the same hierarchy, so Brand works
		// whichever one the game instantiates.
		Engine.Prefabs["Prefabs/Scene/RoundgirlPath"] = BuildRoundGirl;
		Engine.Prefabs["Prefabs/Scene/RoundgirlPath_low"] = BuildRoundGirl;
		Engine.Scenes["BoxingLoading"] = Program.BuildLoading;
		Engine.Scenes["BoxingPlaying"] = BuildPlaying;
		// The level loads through the engine's scene table, then 0.1 s of game time runs before
		// the caller's own waits.
		Application.LoadLevel("BoxingPlaying");
		TestScene.Wait(0.1f);
	}

	static BoxingGameInfo Info()
	{
		return BoxingGameInfo.GetInstance();
	}

	static GameState State()
	{
		return BoxingGameInfo.GetInstance().gameState;
	}

	// The texture on the brand the round girl carries.
	static string Brand()
	{
		// Instantiated prefabs carry Unity's "(Clone)" suffix; the path below follows
		// BuildRoundGirl's arm chain and skips the Bone001 branch.
		return GameObject.Find("RoundgirlPath(Clone)").transform.Find("Roundgirl/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/roundbrand_01").GetComponent<MeshRenderer>().material.mainTexture.name;
	}

	static bool Running()
	{
		// The round clock. The tests expect it stopped before a round starts, during a pause,
		// during a knockdown count and during the rest.
		return Timer.GetInstance("_TimerGame").isRunning;
	}

	// Frames until the check holds, at most the given seconds of game time.
	static void WaitFor(System.Func<bool> check, float seconds)
	{
		// Steps one frame at a time and adds Time.deltaTime to t, so seconds counts game time; if
		// check already holds, no frame runs. The final assertion's message carries the state,
		// round and time, so a timeout shows where the game stopped.
		for(float t = 0f; t < seconds && !check(); t += Time.deltaTime)
		{
			Engine.Step();
		}
		Assert.True(check(), State() + " round " + RoundManager.GetInstance().CurrentRound + " at " + Time.time);
	}

	[Fact]
	public void AnAiFightOfTwoShortRoundsEndsByDecisionAndOpensTheFinalStats()
	{
		TestScene.NewData();
		// The fixed seed keeps the AI's choices and rolls the same on every run, which the exact
		// outcome asserted below depends on.
		UnityEngine.Random.seed = 7;
		// Two rounds of 10 s each. The waits are sized to match: 11 s to reach the rest and 11 s
		// from round 2's start to the end.
		BoxingPref.GetInstance().roundCount = 2;
		BoxingPref.GetInstance().roundTime = 10;
		int coins = BoxingSqlite.GetInstance().GetCoins();
		Fight(PlayingView.None);

		// Round 1 starts after its titles.
		WaitFor(Running, 6f);
		// CurrentRound is zero-based: 0 during round 1 and 1 during round 2.
		Assert.Equal(0, RoundManager.GetInstance().CurrentRound);
		Assert.IsType<AIBoxerController>(Info().player1BoxerController);
		Assert.IsType<AIBoxerController>(Info().player2BoxerController);

		// The rest, then round 2.
		WaitFor(() => State() == GameState.Rest, 11f);
		WaitFor(Running, 20f);
		Assert.Equal(1, RoundManager.GetInstance().CurrentRound);
		WaitFor(() => State() == GameState.Over, 11f);
		// RoundStats is indexed by round and playerStats by player: this checks player 1's punches
		// in round 1 and player 2's in round 2.
		Assert.True(RoundManager.GetInstance().RoundStats[0].playerStats[0].thrown > 0);
		Assert.True(RoundManager.GetInstance().RoundStats[1].playerStats[1].thrown > 0);

		// The result scene, then the scoreboard with the judges' cards and the prize.
		TestScene.Wait(3.5f + 6.5f);
		Assert.Equal(GameState.Over, State());
		Assert.True(GameObjectPool.GetInstance().Find("scoreboardpanel").activeInHierarchy);
		// Two judges lean to player 2, who wins the even fight; the camera came round to the winner.
		Assert.Equal(Info().player2BoxerController.transform.Find(Neck).gameObject, GameObjectPool.GetInstance().FindComponent<LookAt>("playing_camera").target);
		// Each judge's total for player 1 is checked against its total_p1_ label, and both
		// players' totals are summed over the three judges.
		int total1 = 0;
		int total2 = 0;
		List<Referee> referees = RoundManager.GetInstance().Referees;
		for(int i = 0; i < referees.Count; i++)
		{
			Assert.Equal(referees[i].GetTotal(0).ToString(), GameObjectPool.GetInstance().FindComponent<UILabel>("total_p1_" + i).text);
			total1 += referees[i].GetTotal(0);
			total2 += referees[i].GetTotal(1);
		}
		// Without a landed punch the plain judge scores both rounds 10-10 (the others shift toward player 2).
		Assert.Equal(20, referees[2].GetTotal(0));
		Assert.Equal(20, referees[2].GetTotal(1));
		// Player 1 lost on the cards: half the opponent's prize, and the losing music.
		Assert.True(total1 < total2);
		// The prize is the winner's AwardCoins times PrizeCoefLose, cut to an int. The stored
		// coins must grow by that prize times coefPlayReward, also cut to an int, from the count
		// read before the fight.
		int prize = (int)(Info().player2BoxerController.BoxerInfo.boxer.AwardCoins * GlobalHelper.PrizeCoefLose);
		Assert.Equal(coins + prize * (int)BoxingPref.GetInstance().coefPlayReward, BoxingSqlite.GetInstance().GetCoins());
		Assert.True(SoundManager.GetInstance().IsPlaying("fx_lose"));

		// btn100 leaves the scoreboard. The select-boxer scene must open in FinalStats mode,
		// carrying the fight's stats and all three judges.
		TestScene.Tap("btn100");
		TestScene.Wait(3f);
		Assert.Equal("BoxingSelectBoxer", Application.loadedLevelName);
		BoxingSelectBoxerParam selectParam = BoxingSceneParam.Get("BoxingSelectBoxer") as BoxingSelectBoxerParam;
		Assert.Equal(SceneType.FinalStats, selectParam.sceneType);
		Assert.True(selectParam.roundStats.playerStats[0].thrown > 0);
		Assert.Equal(3, selectParam.referees.Count);
	}

	// The player's side of a quick-play fight against the AI, once round 1 is on.
	static void PlayerFight(string boxer1 = "Boxer_01", string boxer2 = "Boxer_02")
	{
		TestScene.NewData();
		// Seed 3 fixes the random rolls for every test built on this helper. The helper returns
		// once the round clock runs.
		UnityEngine.Random.seed = 3;
		Fight(PlayingView.UsePlayer1, boxer1, boxer2);
		WaitFor(Running, 6f);
	}

	static BoxerController Player()
	{
		return Info().player1BoxerController;
	}

	static BoxerController Opponent()
	{
		return Info().player2BoxerController;
	}

	// The glove's trigger reaching the other boxer's head, as the physics engine reports it.
	static void Land(BoxerController attacker)
	{
		// Finds the defender's head collider by the rig path and sends OnTriggerEnter to the
		// attacker's hand, so a hit registers without physics moving anything.
		Collider head = attacker.Opponent.transform.Find(Neck + "/Bip001 Head").GetComponent<Collider>();
		attacker.transform.Find("Bip001 R Hand").SendMessage("OnTriggerEnter", head);
	}

	[Fact]
	public void ALandedPunchCostsHealthByPowerAndResistanceRaisesRageAndCountsAsLanded()
	{
		PlayerFight();
		BoxerInfo player = Player().BoxerInfo;
		float health = player.CurrentHealth;
		float stamina = Opponent().BoxerInfo.CurrentStamina;

		// Boxer 2's jab (power 20) on boxer 1 (resistance 24, unguarded): 20 * 1 - 24 * 0.
		Opponent().DoStrategy(BoxerUtils.Strategy.attack_jab_left);
		// Stamina is paid when the punch starts, before any contact: 20 * PunchStaminaCoef,
		// compared to one decimal place.
		Assert.Equal(stamina - 20 * GlobalHelper.PunchStaminaCoef, Opponent().BoxerInfo.CurrentStamina, 1);
		Land(Opponent());
		Assert.Equal(health - 20, player.CurrentHealth);
		// Rage: 20 * RageCoef / 420 of health is under MinRage, so MinRage / FullRageValue.
		Assert.Equal(0.05f, player.Anger, 3);
		// The landed punch is counted for player 2 twice: in the total and as a jab.
		Assert.Equal(1, RoundManager.GetInstance().Player2Stats.landed);
		Assert.Equal(1, RoundManager.GetInstance().Player2Stats.landedJab);

		// Guarded, the resistance counts in full: 20 - 24 is nothing.
		TestScene.Wait(1.5f);
		// The guard is raised just before the opponent's punch, so it is up when the hit arrives.
		Player().DoStrategy(BoxerUtils.Strategy.block_normal);
		health = player.CurrentHealth;
		Opponent().DoStrategy(BoxerUtils.Strategy.attack_jab_right);
		Land(Opponent());
		Assert.Equal(health, player.CurrentHealth);
		// A blocked punch that does no damage still counts as landed, taking the count from 1 to
		// 2.
		Assert.Equal(2, RoundManager.GetInstance().Player2Stats.landed);
	}

	[Fact]
	public void TapsSlidesTheGuardAndTheArrowsMoveThePlayersBoxer()
	{
		PlayerFight();
		GameObject player = Player().gameObject;
		List<BoxerUtils.Strategy> ends = new List<BoxerUtils.Strategy>();
		// Collects the strategy of every animation-end event on the player's own object; start
		// events and the opponent's events are ignored.
		EventManager.GetInstance().Register<BoxerAnimationListener.BoxerAnimationEvent>(e => { if(!e.start && e.gameObject == player) ends.Add(e.strategy); });

		player.animation["attack_jab_right"].wrapMode = WrapMode.ClampForever;
		// A tap on the right of the screen (x 1000) throws the right jab, and one on the left (x
		// 200) the left jab. lastStrategy is already updated when SendMessage returns.
		player.SendMessage("OnTap", new TapGesture { Position = new Vector2(1000, 300) });
		Assert.Equal(BoxerUtils.Strategy.attack_jab_right, Player().lastStrategy);
		TestScene.Wait(1.5f);
		// The punch's clip, held at its last frame as the boxer's art sets it, ends once.
		Assert.Single(ends.FindAll(s => s == BoxerUtils.Strategy.attack_jab_right));
		player.SendMessage("OnTap", new TapGesture { Position = new Vector2(200, 300) });
		Assert.Equal(BoxerUtils.Strategy.attack_jab_left, Player().lastStrategy);
		TestScene.Wait(1.5f);
		// Drags pick punches by direction: rightward from x 300 gives a left hook, leftward from x
		// 900 a right hook, and upward from (200, 100) a left uppercut.
		player.SendMessage("OnDrag", new DragGesture { StartPosition = new Vector2(300, 300), DeltaMove = new Vector2(200, 10) });
		Assert.Equal(BoxerUtils.Strategy.attack_hook_left, Player().lastStrategy);
		TestScene.Wait(1.5f);
		player.SendMessage("OnDrag", new DragGesture { StartPosition = new Vector2(900, 300), DeltaMove = new Vector2(-200, 10) });
		Assert.Equal(BoxerUtils.Strategy.attack_hook_right, Player().lastStrategy);
		TestScene.Wait(1.5f);
		player.SendMessage("OnDrag", new DragGesture { StartPosition = new Vector2(200, 100), DeltaMove = new Vector2(10, 200) });
		Assert.Equal(BoxerUtils.Strategy.attack_uppercut_left, Player().lastStrategy);
		TestScene.Wait(1.5f);

		// Holding the guard blocks until it is let go; the arrows dodge.
		GameObject guard = GameObjectPool.GetInstance().Find("inv_dodge02");
		// OnPress true and then false on the guard object stands in for holding and releasing the
		// on-screen guard.
		guard.SendMessage("OnPress", true);
		Assert.True(BoxerUtils.IsBlock(Player().lastStrategy));
		guard.SendMessage("OnPress", false);
		Assert.Equal(BoxerUtils.Strategy.idle_normal, Player().lastStrategy);
		TestScene.Wait(0.1f);
		// Only the name's prefix is checked for each dodge side, and 1.5 s passes between the two
		// dodges.
		TestScene.Tap("dodge01");
		Assert.StartsWith("dodge_left", Player().lastStrategy.ToString());
		TestScene.Wait(1.5f);
		TestScene.Tap("dodge02");
		Assert.StartsWith("dodge_right", Player().lastStrategy.ToString());
	}

	[Fact]
	public void PauseStopsTheFightUntilContinueAndTheBackKeyAndTheOsPauseToo()
	{
		PlayerFight();
		TestScene.Tap("pause_bg");
		// Pausing sets timeScale to 0 and stops the round clock. The totalTime read before a
		// one-second wait must be unchanged after it.
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(GameState.Pause, State());
		Assert.False(Running());
		Assert.True(GameObjectPool.GetInstance().Find("pausedpanel").activeInHierarchy);
		float left = Timer.GetInstance("_TimerGame").totalTime;
		TestScene.Wait(1f);
		Assert.Equal(left, Timer.GetInstance("_TimerGame").totalTime);

		// Continuing undoes all of it: timeScale 1, Playing, the clock running, the paused panel
		// hidden and fightpanel still shown.
		TestScene.Tap("btn_continue_playing");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(GameState.Playing, State());
		Assert.True(Running());
		Assert.False(GameObjectPool.GetInstance().Find("pausedpanel").activeInHierarchy);
		Assert.True(GameObjectPool.GetInstance().Find("fightpanel").activeInHierarchy);

		// pause_playing reaches the same Pause state. After continuing, an Escape key queued for
		// the next frame pauses again.
		TestScene.Tap("pause_playing");
		Assert.Equal(GameState.Pause, State());
		TestScene.Tap("btn_continue_playing");
		Input.QueueKeyDown(KeyCode.Escape);
		Engine.Step();
		Assert.Equal(GameState.Pause, State());
		TestScene.Tap("btn_continue_playing");

		// With UnityHandler added, Engine.Pause(true) stands in for the operating system pausing
		// the app. The game must land in Pause with time stopped.
		BoxingUnityHandler.GetInstance().gameObject.AddComponent<UnityHandler>();
		Engine.Step();
		Engine.Pause(true);
		Assert.Equal(GameState.Pause, State());
		Assert.Equal(0f, Time.timeScale);

		// Restart plays the same fight again; home goes to the main menu.
		TestScene.Tap("btn_restart_playing");
		// Restart resets timeScale to 1 before the level reloads, and the new fight must reach a
		// running round within 6 s.
		Assert.Equal(1f, Time.timeScale);
		TestScene.Wait(3f);
		Assert.Equal("BoxingPlaying", Application.loadedLevelName);
		WaitFor(Running, 6f);
		TestScene.Tap("pause_bg");
		TestScene.Tap("btn_home_playing");
		TestScene.Wait(3f);
		Assert.Equal("BoxingMainMenu", Application.loadedLevelName);
	}

	// A punch that takes the last of the other boxer's health.
	static void KnockDown(BoxerController attacker)
	{
		TestScene.Wait(1.5f);
		// One point of health is left on the defender and full stamina on the attacker, so the jab
		// can be thrown and its damage ends the defender's health.
		attacker.Opponent.BoxerInfo.CurrentHealth = 1;
		attacker.BoxerInfo.CurrentStamina = attacker.BoxerInfo.Stamina;
		// The target is passed explicitly. The check after Land accepts any of the three knockdown
		// clips.
		attacker.DoStrategy(attacker.Opponent, BoxerUtils.Strategy.attack_jab_left);
		Land(attacker);
		Animation animation = attacker.Opponent.animation;
		Assert.True(animation.IsPlaying("knockdown_back") || animation.IsPlaying("knockdown_left") || animation.IsPlaying("knockdown_right"));
	}

	[Fact]
	public void AKnockedDownPlayerGetsUpByTappingAndAnOpponentWhoCannotIsKnockedOut()
	{
		PlayerFight();
		KnockDown(Opponent());
		// A knockdown stops the round clock until the count is over.
		Assert.False(Running());
		// The count starts after a second and a fade; the player taps the bar full before 3.
		WaitFor(() => BoxerRecover.GetInstance().started, 4f);
		Assert.Equal(1, Player().BoxerInfo.knockDownCount);
		GameObject recover = GameObjectPool.GetInstance().Find("UITapRecover");
		// At most 20 taps, one per frame, stopping as soon as the get-up ends the count.
		for(int i = 0; i < 20 && BoxerRecover.GetInstance().started; i++)
		{
			recover.SendMessage("OnTap", new TapGesture());
			Engine.Step();
		}
		Assert.False(BoxerRecover.GetInstance().started);
		Assert.Equal(GameState.Playing, State());
		Assert.True(Running());
		// Getting up restores half of max health, compared to whole numbers. The get-up is counted
		// in the total and in getUp3.
		Assert.Equal(0.5f * Player().BoxerInfo.Health, Player().BoxerInfo.CurrentHealth, 0);
		Assert.Equal(1, RoundManager.GetInstance().Player1Stats.getUp);
		Assert.Equal(1, RoundManager.GetInstance().Player1Stats.getUp3);

		// The opponent's defence gives it no chance of getting up: the count runs out, KO.
		Opponent().BoxerInfo.boxer.DEF_AI = 0;
		KnockDown(Player());
		WaitFor(() => BoxerRecover.GetInstance().started, 4f);
		// Up to 11 s for the count to run out and the game to reach Over, with player 1's KO as
		// the final result.
		WaitFor(() => State() == GameState.Over, 11f);
		Assert.Equal(RoundStats.Result.PLAYER1_KO, RoundManager.GetInstance().finalResult);
		Assert.True(GameObjectPool.GetInstance().Find("ko_title").activeInHierarchy);
		Assert.Equal(1, RoundManager.GetInstance().Player2Stats.knockedDown);
		// After the result and scoreboard waits, the decision label must show the KO string and
		// the win title must show, since player 1 won.
		TestScene.Wait(3.5f + 6.5f);
		Assert.True(GameObjectPool.GetInstance().Find("scoreboardpanel").activeInHierarchy);
		Assert.Equal(Jalrinor.Boxing.Utils.Res.Str.WINNER_KO, GameObjectPool.GetInstance().FindComponent<UILabel>("windecision").text);
		Assert.True(GameObjectPool.GetInstance().Find("youwin_title").activeInHierarchy);
	}

	[Fact]
	public void TheClinchButtonStartsTheTapGameWhoseWinnerHealsAndDazesTheOther()
	{
		PlayerFight();
		// Low on health, the player may clinch.
		Player().BoxerInfo.CurrentHealth = 0.2f * Player().BoxerInfo.Health;
		// The clinch button must appear within a second of health dropping to 20 %.
		WaitFor(() => GameObjectPool.GetInstance().Find("clinch").activeInHierarchy, 1f);
		TestScene.Tap("clinch");
		Assert.True(BoxerClinch.GetInstance().started);
		// Starting a clinch raises the player's clinchCount to 1 and sets the QuickTap on
		// tappanel02 running.
		Assert.Equal(1, Player().BoxerInfo.clinchCount);
		QuickTap tap = GameObjectPool.GetInstance().FindComponent<QuickTap>("tappanel02_tap");
		Assert.True(tap.isRunning);
		float health = Player().BoxerInfo.CurrentHealth;
		GameObject clinch = GameObjectPool.GetInstance().Find("UITapClinch");
		// At most 30 taps, one per frame, until the tap game ends.
		for(int i = 0; i < 30 && tap.isRunning; i++)
		{
			clinch.SendMessage("OnTap", new TapGesture());
			Engine.Step();
		}
		Assert.False(tap.isRunning);
		Assert.False(BoxerClinch.GetInstance().started);
		// The pusher gains Health * ClinchHPRatio * ClinchDecay^(its own clinches); the other is pushed back, dazed.
		Assert.True(Player().BoxerInfo.CurrentHealth >= health + Player().BoxerInfo.Health * GlobalHelper.ClinchHPRatio * GlobalHelper.ClinchDecay);
		Assert.True(Opponent().animation.IsPlaying("clinch_pushedback"));

		// A lost clinch: the opponent pushes, healed by its own count of clinches (none).
		TestScene.Wait(2f);
		BoxerInfo opponent = Opponent().BoxerInfo;
		opponent.CurrentHealth = 0.5f * opponent.Health;
		health = opponent.CurrentHealth;
		// This time nobody taps, so the opponent wins once the QuickTap runs out, within 10 s.
		TestScene.Tap("clinch");
		Assert.True(tap.isRunning);
		WaitFor(() => !tap.isRunning, 10f);
		// With no clinches of its own, the opponent heals by Health * ClinchHPRatio *
		// ClinchDecay^0. The range allows up to 6 points above that.
		Assert.InRange(opponent.CurrentHealth - health, opponent.Health * GlobalHelper.ClinchHPRatio, opponent.Health * GlobalHelper.ClinchHPRatio + 6);
		Assert.True(Player().animation.IsPlaying("clinch_pushedback"));
	}

	[Fact]
	public void FullRageLightsTheIconWhoseTapThrowsTheRagePunchAndASkillWindowRaisesDamage()
	{
		// Boxer 3: power 23, rage punch 3 (leaves stamina at A), skill 3 (power * 1.5 at 30 % health or less).
		PlayerFight("Boxer_03", "Boxer_02");
		BoxerInfo opponent = Opponent().BoxerInfo;
		// Setting Anger to 1 is enough to light both the icon and the flame.
		Player().BoxerInfo.Anger = 1f;
		Assert.True(GameObjectPool.GetInstance().Find("ragefire01").activeInHierarchy);
		Assert.True(GameObjectPool.GetInstance().Find("flame01").activeInHierarchy);

		TestScene.Tap("ragefire01");
		Assert.Equal(0f, Player().BoxerInfo.Anger);
		Assert.True(Player().ragePunching);
		Assert.Equal("ragepunch_02", GameObjectPool.GetInstance().FindComponent<UISprite>("ragefire01").spriteName);
		Assert.False(GameObjectPool.GetInstance().Find("flame01").activeInHierarchy);

		// The clip's events, as its art raises them: slow motion with the blurred view, the blow, back to normal.
		BoxerAnimationListener listener = Player().GetComponent<BoxerAnimationListener>();
		// The listener's methods are called directly in the clip's order: the start of
		// ragepunch03_hit, then slow, health and normal.
		listener.AnimationStart(BoxerUtils.Strategy.ragepunch03_hit);
		listener.OnRagePunchEvent(BoxerAnimationListener.RagePunchEvent.ragePunchSlow);
		// Slow motion is a timeScale of 0.2, checked to three places.
		Assert.Equal(0.2f, Time.timeScale, 3);
		float health = opponent.CurrentHealth;
		listener.OnRagePunchEvent(BoxerAnimationListener.RagePunchEvent.ragePunchHealth);
		// The blow takes 23 * AttackCoef_PowerPunch from the opponent's health.
		Assert.Equal(health - 23 * GlobalHelper.AttackCoef_PowerPunch, opponent.CurrentHealth);
		Assert.Equal(BoxingSqlite.GetInstance().GetRagePunch(Player().BoxerInfo.boxer).A, Player().BoxerInfo.StaminaPercent, 3);
		listener.OnRagePunchEvent(BoxerAnimationListener.RagePunchEvent.ragePunchNormal);
		Assert.Equal(1f, Time.timeScale);

		// Skill 3's window: at 30 % health or less the player's jab lands at power 23 * 1.5.
		Player().BoxerInfo.CurrentHealth = 0.25f * Player().BoxerInfo.Health;
		Assert.Equal(1.5f, Player().BoxerInfo.powerCoef);
		TestScene.Wait(2f);
		health = opponent.CurrentHealth;
		Player().BoxerInfo.CurrentStamina = Player().BoxerInfo.Stamina;
		Player().DoStrategy(Opponent(), BoxerUtils.Strategy.attack_jab_right);
		Land(Player());
		// A right jab at power 23 with powerCoef 1.5 must take 34 health from the unguarded
		// opponent.
		Assert.Equal(health - 34, opponent.CurrentHealth);
		Player().BoxerInfo.CurrentHealth = Player().BoxerInfo.Health;
		Assert.Equal(1f, Player().BoxerInfo.powerCoef);
	}

	[Fact]
	public void TheRulesOfJudgingRestingGettingUpAndTurning()
	{
		PlayerFight();
		BoxerInfo player = Player().BoxerInfo;

		// Judges: an even round is 10-10 unless the damage gap reaches SuppressionCoef of the other's damage; a knockdown more costs 2.
		PlayerStats[] stats = RoundManager.GetInstance().RoundStats[0].playerStats;
		// A new Referee1 reads the stats after each change. Traced: 12 against 10 damage scores 10
		// and 10. Then 10 against 13 drops player 1 to 9. Adding one knockdown with a get-up takes
		// player 1 to 8.
		stats[0].damage = 12;
		stats[1].damage = 10;
		Referee referee = new Referee1(Info(), RoundManager.GetInstance());
		Assert.Equal(10, referee.GetScore(0, 0));
		Assert.Equal(10, referee.GetScore(1, 0));
		stats[0].damage = 10;
		stats[1].damage = 13;
		referee = new Referee1(Info(), RoundManager.GetInstance());
		Assert.Equal(9, referee.GetScore(0, 0));
		Assert.Equal(10, referee.GetScore(1, 0));
		stats[0].knockedDown = stats[0].getUp = 1;
		referee = new Referee1(Info(), RoundManager.GetInstance());
		Assert.Equal(8, referee.GetScore(0, 0));
		Assert.Equal(10, referee.GetScore(1, 0));
		// Round index 1 has not been played, so its score is 0.
		Assert.Equal(0, referee.GetScore(0, 1));

		// Skill 1 (boxer 1): only a punch rolls for more power, which holds while the boxer is hit and ends when that
		// punch lands.
		for(int i = 0; i < 20; i++)
		{
			// Twenty blocks must never raise powerCoef. It is then forced to 1.5 by hand to test
			// how it holds and how it ends.
			Player().DoStrategy(Opponent(), BoxerUtils.Strategy.block_normal);
		}
		Assert.Equal(1f, player.powerCoef);
		player.powerCoef = 1.5f;
		Opponent().DoStrategy(BoxerUtils.Strategy.attack_jab_left);
		Land(Opponent());
		Assert.Equal(1.5f, player.powerCoef);
		TestScene.Wait(1.5f);
		Player().DoStrategy(Opponent(), BoxerUtils.Strategy.attack_jab_right);
		Land(Player());
		Assert.Equal(1f, player.powerCoef);

		// Turning toward the opponent: on its right it walks right, on its left it walks left.
		TestScene.Wait(1.5f);
		// Turned to 180°, the boxer records a walk_left at this frame's Time.time within one step;
		// turned back to 0°, it records a walk_right.
		Player().transform.rotation = Quaternion.Euler(0f, 180f, 0f);
		Engine.Step();
		Assert.Equal(Time.time, Player().lastStrategyTimes[BoxerUtils.Strategy.walk_left]);
		TestScene.Wait(1.5f);
		Player().transform.rotation = Quaternion.Euler(0f, 0f, 0f);
		Engine.Step();
		Assert.Equal(Time.time, Player().lastStrategyTimes[BoxerUtils.Strategy.walk_right]);
		// A standalone check that ragepunch04_hited is classed as a HITTED strategy.
		Assert.Equal(BoxerUtils.StrategyType.HITTED, BoxerUtils.GetStrategyType(BoxerUtils.Strategy.ragepunch04_hited));

		// The round's end: the rest heals Health * RoundRecoverHPRatio * RoundRecoverDecay ^ (rounds before this one),
		// the round girl's brand shows the next round; a tap skips to it.
		player.CurrentHealth = 100;
		GameEvent.Post(GameEvent.GameEventType.GameTimeUp);
		Assert.Equal(GameState.Rest, State());
		Assert.Equal(100 + player.Health * GlobalHelper.RoundRecoverHPRatio, player.CurrentHealth, 1);
		Assert.False(Running());
		TestScene.Wait(1f);
		// At the end of round 1 the brand shows Brand_02, the round that comes next.
		Assert.Equal("Brand_02", Brand());
		// Tapping the rest state's object skips the rest, and round index 1 must be running within
		// 6 s.
		GameObjectPool.GetInstance().Find("RoundRestState").SendMessage("OnTap", new TapGesture());
		WaitFor(Running, 6f);
		Assert.Equal(1, RoundManager.GetInstance().CurrentRound);
		// The round girl's shots are over: the camera is back at the round camera's pose.
		Vector3 roundCamera = GameManager.GetInstance().roundCamera.transform.localPosition;
		// Both cameras are children of the holder, so their local positions are compared directly,
		// to within 0.001.
		Assert.True(Vector3.Distance(roundCamera, GameObjectPool.GetInstance().Find("playing_camera").transform.localPosition) < 0.001f);

		// Round 9 of 12.
		RoundManager.GetInstance().RoundCount = 12;
		// With CurrentRound 8, the heal uses RoundRecoverDecay^8 and the brand jumps to Brand_10.
		// The brand number is CurrentRound + 2, as Brand_02 after index 0 shows.
		RoundManager.GetInstance().CurrentRound = 8;
		player.CurrentHealth = 100;
		GameEvent.Post(GameEvent.GameEventType.GameTimeUp);
		Assert.Equal(100 + player.Health * GlobalHelper.RoundRecoverHPRatio * Mathf.Pow(GlobalHelper.RoundRecoverDecay, 8), player.CurrentHealth, 1);
		TestScene.Wait(1f);
		Assert.Equal("Brand_10", Brand());

		// Getting up after a knockdown (the game's own follow-ups are left pending): min(1, DEF_AI * KDRecoverAICoef) * KDRecoverDecay ^ earlier knockdowns.
		player.boxer.DEF_AI = 1f;
		player.knockDownCount = 1;
		int good = 0;
		// 500 trials with DEF_AI 1 and one earlier knockdown, with isEnable set again before every
		// Dead event. A trial counts as a get-up when recoverScale exceeds 1. The range 370 to 430
		// brackets 400 of 500, a chance near 0.8.
		for(int i = 0; i < 500; i++)
		{
			Player().isEnable = true;
			Player().OnBoxerEvent(BoxerInfo.BoxerEvent.Dead);
			good += Player().recoverScale > 1f ? 1 : 0;
		}
		Assert.InRange(good, 370, 430);
	}

	// BoxingSelectBoxer as the final stats find it: both corners, the stats views, the quick-play selectors.
	static void BuildFinalStats()
	{
		foreach(string name in new[] { "finalstatspanel", "selectboxerpanel", "championshippanel01", "lock01", "lock02", "buckspanel", "shopspecialpanel", "black" })
		{
			TestScene.Make(name);
		}
		foreach(string name in new[] { "arrows01", "arrows02", "inv_arrows03", "inv_arrows04", "arrows05", "arrows06", "inv_arrows07", "inv_arrows08" })
		{
			// Each arrow starts with its sprite and collider disabled; choosing a new match must
			// enable arrows01's sprite.
			GameObject arrow = TestScene.Make(name);
			arrow.AddComponent<UISprite>().enabled = false;
			arrow.AddComponent<BoxCollider>().enabled = false;
		}
		TestScene.Make<Camera>("Player1Camera");
		TestScene.Make<Camera>("Player2Camera");
		for(int i = 1; i <= 2; i++)
		{
			// Each corner's boxer gets its RenderBoxer before activation, and a selector UIPlayer1
			// or UIPlayer2 whose name label is UIPlayer<n>_name.
			GameObject boxer = TestScene.Make("player" + i, null, false);
			boxer.AddComponent<Animation>();
			InitializerBoxer initializer = boxer.AddComponent<InitializerBoxer>();
			initializer.defaultInfo = false;
			initializer.renderBoxer = TestScene.Make<RenderBoxer>("RenderBoxer" + i, boxer);
			boxer.SetActive(true);
			GameObject selector = TestScene.Make("UIPlayer" + i);
			selector.AddComponent<UIPlayerSelector>();
			selector.AddComponent<SelectBoxerAdapter>().nameLabel = TestScene.Make<UILabel>("UIPlayer" + i + "_name");
		}
		FinalStatsAdapter stats = TestScene.Make<FinalStatsAdapter>("FinalStats");
		// StatsUI under FinalStats yields statsname01 and percent01, which are read right after
		// the scene loads.
		stats.player1Stats = StatsUI("1", stats.gameObject);
		stats.player2Stats = StatsUI("2", stats.gameObject);
	}

	// The final stats of a finished quick-play fight, as the scoreboard hands them over.
	static void FinalStats()
	{
		BoxingPref.GetInstance().tutorialPlaying = true;
		BoxingPref.GetInstance().tutorialProfile = true;
		BoxingPlayingSceneParam playing = BoxingSceneParam.Get("BoxingPlaying") as BoxingPlayingSceneParam;
		playing.sceneType = SceneType.QuickPlay;
		playing.player1Info = Boxer("Boxer_01");
		playing.player2Info = Boxer("Boxer_02");
		BoxingSelectBoxerParam select = BoxingSceneParam.Get("BoxingSelectBoxer") as BoxingSelectBoxerParam;
		select.player1Info = playing.player1Info;
		select.player2Info = playing.player2Info;
		select.sceneType = SceneType.FinalStats;
		// Player 1 threw 10 punches and landed 4, so percent01 must read ToPercent(0.4f).
		select.roundStats = new RoundStats(select.player1Info, select.player2Info);
		select.roundStats.playerStats[0].thrown = 10;
		select.roundStats.playerStats[0].landed = 4;
		// The scene builders are registered so that fight02 can load BoxingPlaying through
		// BoxingLoading.
		Engine.Scenes["BoxingLoading"] = Program.BuildLoading;
		Engine.Scenes["BoxingPlaying"] = BuildPlaying;
		TestScene.Load("BoxingSelectBoxer", BuildFinalStats);
		Assert.True(GameObjectPool.GetInstance().Find("finalstatspanel").activeInHierarchy);
		Assert.Equal("Boxer 1", GameObjectPool.GetInstance().FindComponent<UILabel>("statsname01").text);
		Assert.Equal(StringUtils.ToPercent(0.4f), GameObjectPool.GetInstance().FindComponent<UILabel>("percent01").text);
	}

	[Fact]
	public void FromTheFinalStatsFightAgainStartANewMatchOrGoBack()
	{
		TestScene.NewData();
		FinalStats();
		int energy = BoxingPref.GetInstance().energyCurrent;
		// fight02 starts the same fight again: one energy is spent and the same two boxers appear.
		TestScene.Tap("fight02");
		WaitFor(() => Application.loadedLevelName == "BoxingPlaying", 8f);
		Assert.Equal(energy - 1, BoxingPref.GetInstance().energyCurrent);
		WaitFor(Running, 6f);
		Assert.Equal("Boxer 1", Info().player1BoxerController.BoxerInfo.Name);
		Assert.Equal("Boxer 2", Info().player2BoxerController.BoxerInfo.Name);

		FinalStats();
		// btn_newmatch stays in the select scene but switches it to QuickPlay, shows the arrows
		// and leaves player 1's selector on Boxer_01.
		TestScene.Tap("btn_newmatch");
		Assert.Equal(SceneType.QuickPlay, (BoxingSceneParam.Get("BoxingSelectBoxer") as BoxingSelectBoxerParam).sceneType);
		Assert.True(GameObjectPool.GetInstance().FindComponent<UISprite>("arrows01").enabled);
		Assert.Equal("Boxer_01", GameObjectPool.GetInstance().FindComponent<UIPlayerSelector>("UIPlayer1").Current().boxer.UID);

		FinalStats();
		// btn11finalstats must reach the main menu within 8 s of game time.
		TestScene.Tap("btn11finalstats");
		WaitFor(() => Application.loadedLevelName == "BoxingMainMenu", 8f);
	}
}
