/*
 * Drives a two-boxer match from setup to result by reacting to GameEvent and BoxerEvent messages
 * from EventManager. HandleGameEvent sends each event type to a phase method. These methods place
 * the boxers, play animations and sounds, enable or disable the two BoxerControllers, and set
 * gameInfo.gameState, the flag that delayed steps check again before acting. GameInit must run
 * before any other phase, because it assigns the controllers they all use. A match then moves
 * through GameStart (reset, ready, RoundStartPrepare), RoundStart, a knockdown's Recover with its
 * success or failure event, and RoundOver, which leads to GameRest or to GameOver and
 * GameOverResult. Many transitions are posted as events instead of called directly, and timed
 * steps run through Handler.HandleDelay.
 */
using System;
using System.Collections;
using UnityEngine;
using Jalrinor;
using Jalrinor.Boxing.Achievements;
using Jalrinor.Boxing.Utils;
using static Jalrinor.Boxing.Utils.Res;
using Jalrinor.Cs;
using Jalrinor.Events;
using Jalrinor.Scenes;
using Jalrinor.Components;
using Jalrinor.Data;
using static Dev;

/// <summary>
/// GameManager Class
/// 
/// GameInit    游戏初始化，在游戏开始前的总的初始化
/// GameReset   游戏重置，在游戏中由于回合不同需要对数据重置
/// GameReady   游戏开始前准备
/// GameStart   游戏开始，在场景准备就绪后执行
/// GamePause   游戏暂停，在游戏暂停时使用
/// GameContinue 游戏继续，暂停之后可继续执行游戏
/// GameToggle  暂停于继续游戏的转换过程
/// RoundStart  回合开始 
/// RoundOver   回合结束
/// GameOver    游戏结束
/// GameKo      裁判执行 KO
/// GameRest    游戏休息
/// </summary>
public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Instance cache that Awake overwrites with the waking component and GetInstance fills lazily.
    /// OnDestroy does not clear it, but Unity's overloaded == makes a destroyed component compare
    /// equal to null, so GetInstance searches again after that.
    /// </summary>
    static private GameManager sGameManager;

    /// <summary>
    /// 初始位置
    /// </summary>
    public static Vector3 player1InitPosition = new Vector3(-2.5f, 1.05f, 2.5f);
    /// <summary>
    /// Player 2's start spot mirrors player 1's: x and z change sign while the height stays 1.05.
    /// Every per-player spot in this class uses that height; the win and lose spots use 1.
    /// </summary>
    public static Vector3 player2InitPosition = new Vector3(2.5f, 1.05f, -2.5f);

    /// <summary>
    /// 等待位置
    /// </summary>
    /// 
    public static Vector3 player1WaitingPosition = new Vector3(-2.5f, 1.05f, 0.0f);
    /// <summary>
    /// Waiting spots lie on the z = 0 line, 5 units apart; GameReady and the ShowTimePlayer1
    /// callback place boxers here.
    /// </summary>
    public static Vector3 player2WaitingPosition = new Vector3(2.5f, 1.05f, 0.0f);

    /// <summary>
    /// Ready spots close the gap to 2 units. ReadyPlayer1 and ReadyPlayer2 move the boxers here
    /// after the waiting spot, so after GameReady the boxers stand here.
    /// </summary>
    public static Vector3 player1ReadyPosition = new Vector3(-1f, 1.05f, 0.0f);
    public static Vector3 player2ReadyPosition = new Vector3(1f, 1.05f, 0.0f);

    /// <summary>
    /// 练习位置
    /// </summary>
    public static Vector3 player1TutorialPosition = new Vector3(-0.75f, 1.05f, 0.0f);
    /// <summary>
    /// Unlike the other pairs, the practice spots are not mirrored: player 1 sits 0.75 left of
    /// centre and player 2 only 0.45 right.
    /// </summary>
    public static Vector3 player2TutorialPosition = new Vector3(0.45f, 1.05f, 0.0f);

    /// <summary>
    /// 秀场位置
    /// </summary>
    public static Vector3 player1ShowTimePosition = new Vector3(-2.5f, 1.05f, 2.5f);
    /// <summary>
    /// The show spots equal the start spots; ShowTimePlayer1 puts player 1 here before its go-out
    /// animation.
    /// </summary>
    public static Vector3 player2ShowTimePosition = new Vector3(2.5f, 1.05f, -2.5f);
    
    /// <summary>
    /// 休息位置 
    /// </summary>
    public static Vector3 player1RestPosition = new Vector3(-2.3f, 1.05f, 2.3f);
    /// <summary>
    /// Rest spots sit slightly inside the start corners, at 2.3 instead of 2.5 on x and z, and are
    /// mirrored the same way.
    /// </summary>
    public static Vector3 player2RestPosition = new Vector3(2.3f, 1.05f, -2.3f);

    /// <summary>
    /// Win and lose are two fixed points 1.4 apart on x, not one pair per player.
    /// </summary>
    public static Vector3 winPosition = new Vector3(0.7f, 1f, 0.0f);
    public static Vector3 losePosition = new Vector3(-0.7f, 1f, 0.0f);

    // player playing view offset
    public static Vector3 playerPlayingPositionOffset = new Vector3(0.4f, 1.55f, -1.6f);
    /// <summary>
    /// Each view pairs a position offset with a rotation vector: the playing view turns -70 about
    /// y, while the rest and show views both turn 210.
    /// </summary>
    public static Vector3 playerPlayingRotationOffset = new Vector3(0.0f, -70f, 0.0f);

    public static Vector3 playerRestPositionOffset = new Vector3(0.4f, 1.75f, -1f);
    public static Vector3 playerRestRotationOffset = new Vector3(0.0f, 210f, 0.0f);

    public static Vector3 playerShowTimePositionOffset = new Vector3(0.4f, 1.75f, -5f);
    public static Vector3 playerShowTimeRotationOffset = new Vector3(0.0f, 210f, 0.0f);

    /// <summary>
    /// Scene references set in the Inspector. GameReady and ShowTimePlayer1 declare locals with
    /// this field's name that look objects up in GameObjectPool, so their camera moves act on the
    /// pooled objects, not on this field.
    /// </summary>
    public GameObject playingCamera;
    /// <summary>
    /// The two boxer objects. InitController gets the controllers from them, and every position and
    /// animation call for player 1 and player 2 goes through these references.
    /// </summary>
    public GameObject player1;
    public GameObject player2;
    /// <summary>
    /// Used only as pose sources: ShowTimePlayer1 copies showtime1Camera's position and rotation
    /// onto the playing camera.
    /// </summary>
    public GameObject showtime1Camera;
    public GameObject showtime2Camera;
    public GameObject roundCamera;
    public UILabel guide;
    public delegate void OnGameEvent(GameEvent.GameEventType gameEvent);
    public event OnGameEvent onGameEvent;

    /// <summary>
    /// Timing constants. Of those used here, TIME_SHOWTIME_PLAYER1, TIME_KNOCKDOWN and
    /// TIME_TO_RECOVER are passed to Handler.HandleDelay, so TIME_SHOWTIME_PLAYER1 being 0
    /// schedules the show-time callback with no delay.
    /// </summary>
    public const float TIME_SHOWTIME_PLAYER1 = 0.0f;
    public const float TIME_SHOWTIME_PLAYER2 = 0.0f;
    public const float TIME_ROUNDGIRL = 2.0f;
    public const float TIME_FIGHT = 1.0f;
    public const float TIME_STARTROUND = 2.0f;
    public const float TIME_KNOCKDOWN = 1.0f;
    public const float TIME_RECOVER = 10.0f;
    public const float TIME_RECOVER_PREPARE = 1.0f;
    public const float TIME_REST = 9.0f;
    public const float TIME_SHIRK = 2.0f;
    public const float TIME_SCOREBOARD = 5.0f;
    public const float TIME_GAMEOVER = 2.0f;
    public const float TIME_WIN = 3.0f;
    public const float TIME_TO_OVER = 6.0f;
    public const float TIME_TO_REST = 0.0f;
    public const float TIME_TO_RECOVER = 2.0f;

    /// <summary>
    /// Returns the cached manager, or else looks it up on the object named "_Game". When that
    /// object or its GameManager component is missing it returns null and tries again on the next
    /// call, so callers must check for null.
    /// </summary>
    public static GameManager GetInstance() {
        if (sGameManager == null)
        {
            var gamemanagerObj = GameObject.Find("_Game");
            if (gamemanagerObj != null)
            {
                sGameManager = gamemanagerObj.GetComponent<GameManager>();
            }
        }
        return sGameManager;
    }
    // gettersetter
    private BoxingPlayingSceneParam param;
    /// <summary>
    /// Lazily fetches the parameters stored under "BoxingPlaying". The as cast yields null when the
    /// stored object is absent or of another type. Because null is not cached, the lookup repeats
    /// on every read until it succeeds.
    /// </summary>
    public BoxingPlayingSceneParam SceneParam
    {
        get
        {
            if (param == null)
            {
                param = BoxingSceneParam.Get("BoxingPlaying") as BoxingPlayingSceneParam;
            }
            return param;
        }
    }
    /// <summary>
    /// Not cached: each read calls BoxingGameInfo.GetInstance, so every method here reads and
    /// writes through whatever that call returns.
    /// </summary>
    public BoxingGameInfo gameInfo
    {
        get
        {
            return BoxingGameInfo.GetInstance();
        }
    }

    /// <summary>
    /// Takes over the static instance and subscribes both handlers, which OnDestroy removes as a
    /// pair. It then hands both players' info to the two UI adapters under "_UI" and builds the
    /// boxer looks. SceneParam must therefore already be stored when the scene wakes.
    /// </summary>
    public void Awake()
    {
        sGameManager = this;
        EventManager.GetInstance().Register<GameEvent>(HandleGameEvent);
        EventManager.GetInstance().Register<BoxerEvent>(OnBoxerEvent);
        PlayingPanelAdapter playingPanelAdapter = GameObjectPool.GetInstance().FindComponent<PlayingPanelAdapter>("_UI");
        playingPanelAdapter.player1Info = SceneParam.player1Info;
        playingPanelAdapter.player2Info = SceneParam.player2Info;
        RoundStatsAdapter roundStatsAdapter = GameObjectPool.GetInstance().FindComponent<RoundStatsAdapter>("_UI");
        roundStatsAdapter.player1Info = SceneParam.player1Info;
        roundStatsAdapter.player2Info = SceneParam.player2Info;
        InitPlayerLooks();
    }

    private void Start()
    {
    }

    /// <summary>
    /// Undoes Awake's subscriptions so the event manager keeps no handlers of a destroyed manager,
    /// and stops the crowd and footstep loops started during play.
    /// </summary>
    private void OnDestroy()
    {
        EventManager.GetInstance().Unregister<GameEvent>(HandleGameEvent);
        EventManager.GetInstance().Unregister<BoxerEvent>(OnBoxerEvent);
        SoundManager.GetInstance().StopEffect("fx_spectators");
        SoundManager.GetInstance().StopEffect("fx_step");
    }

    /// <summary>
    /// 游戏初始化
    /// </summary>
    /// <param name="t"></param>
    public void GameInit(BoxingGameInfo t)
    {
        // InitController must run first, because it assigns the two controllers that every later
        // line here dereferences. BoxerInfo is attached before either Init so each controller
        // initializes against its fighter's data. Both controllers stay disabled until RoundStart
        // turns them on.
        InitController();
        InitAuditorium();
        gameInfo.player1BoxerController.Opponent = gameInfo.player2BoxerController;
        gameInfo.player2BoxerController.Opponent = gameInfo.player1BoxerController;
        gameInfo.player1BoxerController.BoxerInfo = this.SceneParam.player1Info;
        gameInfo.player2BoxerController.BoxerInfo = this.SceneParam.player2Info;
        gameInfo.player1BoxerController.BoxerInfo.Init();
        gameInfo.player2BoxerController.BoxerInfo.Init();
        gameInfo.player1BoxerController.Init();
        gameInfo.player2BoxerController.Init();
        gameInfo.player1BoxerController.IsEnable = false;
        gameInfo.player2BoxerController.IsEnable = false;
    }
    /// <summary>
    /// 游戏重置以及回合之间的重置工作
    /// </summary>
    /// <param name="t"></param>
    public void GameReset(BoxingGameInfo t)
    {
        // Resets only the two fighters' info objects; positions, animations and gameState are left
        // to GameReady and later steps. GameInit must have run first so that the controllers
        // exist.
        gameInfo.player1BoxerController.BoxerInfo.Reset();
        gameInfo.player2BoxerController.BoxerInfo.Reset();
    }

    /// <summary>
    /// Chooses the human side from SceneParam.playingView. The viewed side gets tap and drag
    /// recognizers and an InputBoxerController, and the other side an AIBoxerController; with None
    /// both are AI. Example: UsePlayer2 gives playerIndex 2 and opponentIndex 1, while the
    /// controllers' own playerIndex values stay 1 and 2 by side, as set below.
    /// </summary>
    private void InitController()
    {
        switch (SceneParam.playingView)
        {
            case PlayingView.UsePlayer1:
                ComponentHelper.Get<TapRecognizer>(player1);
                ComponentHelper.Get<DragRecognizer>(player1);
                gameInfo.player1BoxerController = ComponentHelper.Get<InputBoxerController>(player1);
                gameInfo.player2BoxerController = ComponentHelper.Get<AIBoxerController>(player2);
                gameInfo.playerIndex = 1;
                gameInfo.opponentIndex = 2;
                break;
            case PlayingView.UsePlayer2:
                ComponentHelper.Get<TapRecognizer>(player2);
                ComponentHelper.Get<DragRecognizer>(player2);
                gameInfo.player2BoxerController = ComponentHelper.Get<InputBoxerController>(player2);
                gameInfo.player1BoxerController = ComponentHelper.Get<AIBoxerController>(player1);
                gameInfo.playerIndex = 2;
                gameInfo.opponentIndex = 1;
                break;
            case PlayingView.None:
                gameInfo.player1BoxerController = ComponentHelper.Get<AIBoxerController>(player1);
                gameInfo.player2BoxerController = ComponentHelper.Get<AIBoxerController>(player2);
                gameInfo.playerIndex = 1;
                gameInfo.opponentIndex = 2;
                break;
        }
        // Side numbers follow the object, not who is human. Each BoxerMovement is pointed at its
        // side's controller, so that component must exist on the same object.
        gameInfo.player1BoxerController.playerIndex = 1;
        gameInfo.player2BoxerController.playerIndex = 2;
        gameInfo.player1BoxerController.GetComponent<BoxerMovement>().boxerController = gameInfo.player1BoxerController;
        gameInfo.player2BoxerController.GetComponent<BoxerMovement>().boxerController = gameInfo.player2BoxerController;
    }

    private void InitAuditorium()
    {
        StartCoroutine(InitAuditoriumC());
    }

    /// <summary>
    /// Coroutine with a single step. StartCoroutine runs it up to the first yield at once, so the
    /// prefab load happens during InitAuditorium. C# allows no yield inside a try that has a catch,
    /// so yield break comes after the block. A load failure is logged, and the coroutine then ends.
    /// </summary>
    IEnumerator InitAuditoriumC()
    {
        try 
        {
            PrefabHelper.LoadPrefab(SceneManager.GetInstance(), "BoxingPlaying");
        }
        catch (Exception e)
        {
            Log.E(e.ToString());
        }
        yield break;
    }

    /// <summary>
    /// 根据选择比赛的双方角色模型更新对战模型
    /// /// </summary>
    private void InitPlayerLooks()
    {
        // Each boxer's InitializerBoxer gets its fighter info before Init builds the model from
        // it. Any exception, such as one from a missing component, is logged and swallowed, so a
        // failure here does not abort Awake.
        try
        {
            player1.GetComponent<InitializerBoxer>().boxerInfo = SceneParam.player1Info;
            player2.GetComponent<InitializerBoxer>().boxerInfo = SceneParam.player2Info;
            player1.GetComponent<InitializerBoxer>().Init();
            player2.GetComponent<InitializerBoxer>().Init();
        }
        catch (Exception e)
        {
            Log.E(e.ToString());
        }
    }

    /// <summary>
    /// 准备进入下个回合时的初始化工作
    /// </summary>
    public void GameReady(BoxingGameInfo boxingGameInfo)
    {
        // Turns camera follow and shake back on, since ShowTimePlayer1 switches them off, and
        // moves the camera holder to a fixed start pose. The boxers pass through the waiting spots
        // and end at the ready spots, and the closing RoundStartPrepare post hands control to
        // whatever handles that event.
        GameObjectPool.GetInstance().FindComponent<Tracer>("playing_camera_holder").enabled = true;
        GameObjectPool.GetInstance().FindComponent<CameraShake>("playing_camera").enabled = true;
        GameObject playingCamera = GameObjectPool.GetInstance().Find("playing_camera_holder");
        playingCamera.transform.position = new Vector3(-5.0f, 5.0f, -9.0f);
        player1.transform.position = GameManager.player1WaitingPosition;
        player2.transform.position = GameManager.player2WaitingPosition;
        ReadyPlayer1();
        ReadyPlayer2();
        PostRoundStartPrepare();
    }

    /// <summary>
    /// Stops whatever action is playing before starting idle_normal, then places the boxer at its
    /// ready spot.
    /// </summary>
    private void ReadyPlayer1()
    {
        BoxerAnimationHelper.StopAction(player1);
        BoxerAnimationHelper.DoAction(player1, BoxerUtils.Strategy.idle_normal);
        player1.transform.position = GameManager.player1ReadyPosition;
    }

    /// <summary>
    /// Same steps as ReadyPlayer1, for the second boxer.
    /// </summary>
    private void ReadyPlayer2()
    {
        BoxerAnimationHelper.StopAction(player2);
        BoxerAnimationHelper.DoAction(player2, BoxerUtils.Strategy.idle_normal);
        player2.transform.position = GameManager.player2ReadyPosition;
   }

    /// <summary>
    /// Places player 1 at its show spot for the go-out animation. After TIME_SHOWTIME_PLAYER1 it
    /// returns the boxer to relax at the waiting spot and posts GameStart, which runs the reset and
    /// ready steps. Meanwhile follow and shake are disabled so the camera can be parked on
    /// showtime1Camera's pose; GameReady enables them again.
    /// </summary>
    private void ShowTimePlayer1()
    {
        player1.transform.position = GameManager.player1ShowTimePosition;
        BoxerAnimationHelper.DoAction(player1, BoxerUtils.Strategy.showtime_goout);
        Handler.GetInstance().HandleDelay((messge)=>{
            BoxerAnimationHelper.DoAction(player1, BoxerUtils.Strategy.relax);
            player1.transform.position = GameManager.player1WaitingPosition;
            GameEvent.Post(GameEvent.GameEventType.GameStart);
        },
        TIME_SHOWTIME_PLAYER1);

        GameObjectPool.GetInstance().FindComponent<Tracer>("playing_camera_holder").enabled = false;
        GameObjectPool.GetInstance().FindComponent<CameraShake>("playing_camera").enabled = false;
        GameObject playingCamera = GameObjectPool.GetInstance().Find("playing_camera");
        playingCamera.transform.position = showtime1Camera.transform.position;
        playingCamera.transform.rotation = showtime1Camera.transform.rotation;
    }

    /// <summary>
    /// Player 2's show time goes through the state machine instead of being run here.
    /// </summary>
    private void ShowTimePlayer2()
    {
        BoxingFSMManager.GetInstance().ChangeState(StateName.ShowTimePlayer2State);
    }

    /// <summary>
    /// 比赛开始，准备参赛选手的
    /// </summary>
    /// <param name="boxingGameInfo"></param>
    public void GameStart(BoxingGameInfo boxingGameInfo)
    {
        // Reset runs before Ready, so the fighters' info is already reset when GameReady posts
        // RoundStartPrepare at its end. OnDestroy stops the crowd loop started here.
        GameReset(gameInfo);
        GameReady(gameInfo);
        SoundManager.GetInstance().PlayEffect("fx_spectators");
    }

    /// <summary>
    /// 比赛暂停
    /// </summary>
    /// <param name="boxingGameInfo"></param>
    public void GamePause(BoxingGameInfo boxingGameInfo)
    {
        // Only the state flag changes here; controllers, animations and timers are not touched.
        gameInfo.gameState = GameState.Pause;
    }

    /// <summary>
    /// 比赛继续
    /// </summary>
    /// <param name="boxingGameInfo"></param>
    public void GameContinue(BoxingGameInfo boxingGameInfo)
    {
        // Sets Playing whatever the current state is; GameToggle posts this event only from Pause.
        gameInfo.gameState = GameState.Playing;
    }

    /// <summary>
    /// Toggles by posting events instead of calling GamePause or GameContinue, so the change goes
    /// through HandleGameEvent and reaches every other listener. From any state other than Pause or
    /// Playing, nothing is posted.
    /// </summary>
    public void GameToggle(BoxingGameInfo boxingGameInfo)
    {
        switch (gameInfo.gameState)
        {
            case GameState.Pause:
                GameEvent.Post(GameEvent.GameEventType.GameContinue);
                break;
            case GameState.Playing:
                GameEvent.Post(GameEvent.GameEventType.GamePause);
                break;
        }
    }

    /// <summary>
    /// Replay reuses the GameStart path: fighter info reset, ready positions and crowd sound.
    /// </summary>
    public void GameReplay(BoxingGameInfo boxingGameInfo)
    {
        GameEvent.Post(GameEvent.GameEventType.GameStart);
    }

    /// <summary>
    /// 比赛时间用完
    /// </summary>
    public void GameTimeUp()
    {
        // Time-up becomes a RoundOver event, so it ends the round through the same handler as
        // other round ends.
        GameEvent.Post(GameEvent.GameEventType.RoundOver);
    }

    /// <summary>
    /// 进入回合开始前的准备阶段
    /// </summary>
    public void PostRoundStartPrepare()
    {
        GameEvent.Post(GameEvent.GameEventType.RoundStartPrepare);
    }

    /// <summary>
    /// 回合开始
    /// </summary>
    public void RoundStart()
    {
        // Opens the fight. Both boxers go idle, and gameState becomes Playing, which OnBoxerEvent
        // requires before a knockdown counts. Both controllers are enabled after being off since
        // GameInit or the last RoundOver, and the break music that RoundOver starts is stopped.
        BoxerAnimationHelper.DoAction(player1, BoxerUtils.Strategy.idle_normal);
        BoxerAnimationHelper.DoAction(player2, BoxerUtils.Strategy.idle_normal);
        gameInfo.gameState = GameState.Playing;
        gameInfo.player1BoxerController.IsEnable = true;
        gameInfo.player2BoxerController.IsEnable = true;
        SoundManager.GetInstance().StopMusic("fx_break");
    }

    /// <summary>
    /// 回合结束
    /// </summary>
    public void RoundOver()
    {
        // The last round ends the match with GameOver and index -1, which matches neither boxer,
        // so GameOver picks its poses from the recovery state alone. Earlier rounds go to rest
        // with break music.
        if (RoundManager.GetInstance().IsLastRound())
        {
            GameEvent.Post(GameEvent.GameEventType.GameOver, -1);
        }
        else
        {
            GameEvent.Post(GameEvent.GameEventType.GameRest);
            SoundManager.GetInstance().PlayMusic("fx_break");
        }
        SoundManager.GetInstance().PlayEffect("fx_bell_end");
        // Both controllers are disabled here; RoundStart enables them again for the next round.
        gameInfo.player1BoxerController.IsEnable = false;
        gameInfo.player2BoxerController.IsEnable = false;
        BoxerRecover boxerRecover = BoxerRecover.GetInstance();
        // While a recovery is running, the end-of-round poses are left alone. Otherwise the checks
        // run in order: a started BoxerRecover naming a boxer as gameInfo.recover, then a last
        // strategy that is a recover move, then a knockdown. The recovering boxer plays
        // clinch_recover_00 while the other stands. A knocked-down boxer keeps its pose and only
        // the other stands; with none of these, both stand.
        if (gameInfo.gameState != GameState.Recover)
        {
        if (boxerRecover.started && gameInfo.recover == gameInfo.player1BoxerController)
        {

            BoxerAnimationHelper.DoAction(gameInfo.player1BoxerController.gameObject,
                BoxerUtils.Strategy.clinch_recover_00,
                0.45f);
            BoxerAnimationHelper.DoAction(gameInfo.player2BoxerController.gameObject,
              BoxerUtils.Strategy.idle_stand
              );
        }
        else if (boxerRecover.started && gameInfo.recover == gameInfo.player2BoxerController)
        {
            BoxerAnimationHelper.DoAction(gameInfo.player1BoxerController.gameObject, 
                BoxerUtils.Strategy.idle_stand);
            BoxerAnimationHelper.DoAction(gameInfo.player2BoxerController.gameObject,
                BoxerUtils.Strategy.clinch_recover_00,
                0.45f);
        }
       else if (BoxerUtils.IsRecover(gameInfo.player1BoxerController.lastStrategy)
        )
        {
  
            BoxerAnimationHelper.DoAction(gameInfo.player1BoxerController.gameObject,
                BoxerUtils.Strategy.clinch_recover_00,
                0.45f);
            BoxerAnimationHelper.DoAction(gameInfo.player2BoxerController.gameObject,
                BoxerUtils.Strategy.idle_stand);
        }
        else if (BoxerUtils.IsRecover(gameInfo.player2BoxerController.lastStrategy)
        )
        {
            BoxerAnimationHelper.DoAction(gameInfo.player1BoxerController.gameObject,
                  BoxerUtils.Strategy.idle_stand);
            BoxerAnimationHelper.DoAction(gameInfo.player2BoxerController.gameObject,
                BoxerUtils.Strategy.clinch_recover_00,
                0.45f);
        }

        else if (BoxerUtils.IsKnockDown(gameInfo.player1BoxerController.lastStrategy)
           )
        {
              BoxerAnimationHelper.DoAction(gameInfo.player2BoxerController.gameObject, 
                BoxerUtils.Strategy.idle_stand);
        }
        else if (BoxerUtils.IsKnockDown(gameInfo.player2BoxerController.lastStrategy)
        )
        {
            BoxerAnimationHelper.DoAction(gameInfo.player1BoxerController.gameObject,
                BoxerUtils.Strategy.idle_stand);
        }
        else
        {
            BoxerAnimationHelper.DoAction(gameInfo.player1BoxerController.gameObject, 
                BoxerUtils.Strategy.idle_stand);
            BoxerAnimationHelper.DoAction(gameInfo.player2BoxerController.gameObject,
                BoxerUtils.Strategy.idle_stand);
        }
        }
        // Rest is set after the branch above because that branch reads the Recover state. Setting
        // it earlier would make the branch run on every round end. After the last round GameOver
        // has already set Over, which stays.
        if (gameInfo.gameState != GameState.Over)
        {
            gameInfo.gameState = GameState.Rest;
        }
        // RoundOver and GameOver end with the same three steps: the PlayingFight command with
        // false and true, a TimeNormal post, and stopping the footstep loop.
        SingletonScript<Commander>.GetInstance().Execute(new PlayingFight(false, true));
        GameEvent.Post(GameEvent.GameEventType.TimeNormal);
        SoundManager.GetInstance().StopEffect("fx_step");
    }

    /// <summary>
    /// 比赛进行到裁判介入的时候比赛结束
    /// </summary>
    /// <param name="boxingGameInfo"></param>
    /// <param name="playerIndex"></param>
    public void GameOver(BoxingGameInfo boxingGameInfo, int playerIndex)
    {
        // refree had intervented ,close the boxercontroller
        gameInfo.player1BoxerController.IsEnable = false;
        // Unlike RoundOver, GameOver also disables the BoxerMovement components, so movement stops
        // as well as the controllers.
        gameInfo.player2BoxerController.IsEnable = false;
        gameInfo.player1BoxerController.GetComponent<BoxerMovement>().isEnable = false;
        gameInfo.player2BoxerController.GetComponent<BoxerMovement>().isEnable = false;
        BoxerRecover boxerRecover = BoxerRecover.GetInstance();
        // && binds tighter than ||, so each test reads as (BoxerRecover started and naming that
        // boxer) or the given index. Example: RecoverFailed with index 2 and no started recovery
        // fails the first test and puts player 2 in clinch_recover_00 while player 1 stands.
        // RoundOver's -1 is decided by the recovery check or falls to the last branch.
        if (boxerRecover.started && gameInfo.recover == gameInfo.player1BoxerController ||
         playerIndex == 1)
        {
            BoxerAnimationHelper.DoAction(gameInfo.player1BoxerController.gameObject,
                 BoxerUtils.Strategy.clinch_recover_00, 0.45f);
            BoxerAnimationHelper.DoAction(gameInfo.player2BoxerController.gameObject,
                  BoxerUtils.Strategy.idle_stand);
        }
        else if (boxerRecover.started && gameInfo.recover == gameInfo.player2BoxerController ||
          playerIndex == 2)
        {
            BoxerAnimationHelper.DoAction(gameInfo.player1BoxerController.gameObject,
                 BoxerUtils.Strategy.idle_stand);
            BoxerAnimationHelper.DoAction(gameInfo.player2BoxerController.gameObject,
                  BoxerUtils.Strategy.clinch_recover_00, 0.45f);
        }
        else
        {
            BoxerAnimationHelper.DoAction(gameInfo.player1BoxerController.gameObject, BoxerUtils.Strategy.idle_stand);
            BoxerAnimationHelper.DoAction(gameInfo.player2BoxerController.gameObject, BoxerUtils.Strategy.idle_stand);
        }
        // The move to GameOverState, carrying the index, waits 3 seconds, while gameState becomes
        // Over at once below.
        Handler.GetInstance().HandleDelay((Handler.Message message) =>
            {
                BoxingFSMManager.GetInstance().ChangeState(StateName.GameOverState,playerIndex);
            },
        3f
        );
        gameInfo.gameState = GameState.Over;
        SingletonScript<Commander>.GetInstance().Execute(new PlayingFight(false, true));
        GameEvent.Post(GameEvent.GameEventType.TimeNormal);
        SoundManager.GetInstance().StopEffect("fx_step");
    }

    /// <summary>
    /// 游戏休息
    /// </summary>
    public void GameRest()
    {
        // The state machine moves to rest before both fighters heal by the formula below.
        BoxingFSMManager.GetInstance().ChangeState(StateName.RoundRestState);
        // Rest healing shrinks each round: added HP = healthRecoverCoef * Health *
        // RoundRecoverHPRatio * RoundRecoverDecay^(round-1), with CurrentRound counting from 0.
        // Example: Health 100, coef 1, ratio 0.2, decay 0.5 gives +20 after round 1, +10 after
        // round 2, +5 after round 3. The sum is added as it stands, so any cap on CurrentHealth
        // has to come from the BoxerInfo setter.
        gameInfo.player1BoxerController.BoxerInfo.CurrentHealth += gameInfo.player1BoxerController.BoxerInfo.healthRecoverCoef * gameInfo.player1BoxerController.BoxerInfo.Health * GlobalHelper.RoundRecoverHPRatio * Mathf.Pow(GlobalHelper.RoundRecoverDecay, RoundManager.GetInstance().CurrentRound);
        // Player 2 heals by the same formula, using its own coefficient and Health but the same
        // round number.
        gameInfo.player2BoxerController.BoxerInfo.CurrentHealth += gameInfo.player2BoxerController.BoxerInfo.healthRecoverCoef * gameInfo.player2BoxerController.BoxerInfo.Health * GlobalHelper.RoundRecoverHPRatio * Mathf.Pow(GlobalHelper.RoundRecoverDecay, RoundManager.GetInstance().CurrentRound);
    }

    /// <summary>
    /// 裁判暂停比赛
    /// </summary>
    public void GameKo()
    {

    }

    /// <summary>
    /// 比赛结束，游戏的结果存在。
    /// </summary>
    public void GameOverResult(BoxingGameInfo boxingGameInfo)
    {
        // Picks the closing music from RoundManager's final result: a player 1 KO plays fx_win and
        // a player 2 KO plays fx_lose. A result not listed plays nothing.
        switch (RoundManager.GetInstance().finalResult)
        {
            case RoundStats.Result.PLAYER1_KO:
                SoundManager.GetInstance().PlayMusic("fx_win");
                break;
            case RoundStats.Result.PLAYER2_KO:
                SoundManager.GetInstance().PlayMusic("fx_lose");
                break;
            case RoundStats.Result.DRAW:
                // finalResult is only set for a KO, so a decision comes here too: the judges'
                // totals tell a win or a loss from a draw.
                int player1Total = 0;
                // The totals sum over every referee, with index 0 for player 1 and 1 for player 2.
                // Example: cards 30-28, 28-30 and 29-28 give 87 to 86, so fx_win plays. Equal sums
                // play fx_draw; with no referees both totals are 0, which also gives fx_draw.
                int player2Total = 0;
                foreach (Referee referee in RoundManager.GetInstance().Referees)
                {
                    player1Total += referee.GetTotal(0);
                    player2Total += referee.GetTotal(1);
                }
                SoundManager.GetInstance().PlayMusic(player1Total > player2Total ? "fx_win" : player1Total < player2Total ? "fx_lose" : "fx_draw");
                break;
        }
    }
    /// <summary>
    /// 击倒时判断是否可以进行挽救
    /// </summary>
    /// <param name="aggressor"></param>
    /// <param name="defender"></param>
    /// <param name="strategy"></param>
    private bool GameCouldRecover(BoxerController aggressor, BoxerController defender,
        BoxerUtils.Strategy strategy)
    {
        // On a knockdown, the aggressor is stored as gameInfo.recover and the defender as
        // gameInfo.waiter, which the recovery methods later animate. Recover is then started with
        // the aggressor's index, found by comparing it with the human and opponent controllers.
        // Any knockdown returns true, even if the aggressor matches neither. Otherwise both fields
        // are cleared and false makes OnBoxerEvent end the round.
        if (BoxerUtils.IsKnockDown(strategy))
        {
            gameInfo.recover = aggressor;
            gameInfo.waiter = defender;
            if (aggressor == GetPlayerBoxerController())
            {
                Recover(gameInfo.playerIndex);
            }
            else if (aggressor == GetOpponentBoxerController())
            {
                Recover(gameInfo.opponentIndex);
            }
            return true;
        }
        else
        {
            gameInfo.recover = null;
            gameInfo.waiter = null;
            return false;
        }
    }

    /// <summary>
    /// Freezes both controllers and sets Recover, the state that RoundOver and the delayed steps
    /// below check. Example with UsePlayer1 (opponentIndex 2): Recover(2) increments the
    /// knockDownOpponent achievement and player 2's knockDownCount, while any other index
    /// increments player 1's count.
    /// </summary>
    public void Recover(int index)
    {
        gameInfo.player1BoxerController.IsEnable = false;
        gameInfo.player2BoxerController.IsEnable = false;
        gameInfo.gameState = GameState.Recover;
        if (index == gameInfo.opponentIndex) {
            BoxingAchievement.GetInstance().knockDownOpponent++;
            gameInfo.player2BoxerController.BoxerInfo.knockDownCount++;
        }
        else {
            gameInfo.player1BoxerController.BoxerInfo.knockDownCount++;
        }
        // After TIME_TO_RECOVER the state is checked, and checked again when the black fade
        // reports Ready, because a RoundOver (Rest) or GameOver (Over) in between replaces
        // Recover. Only if both checks pass are RecoverPrepare and TimeNormal posted and
        // gameInfo.recover put into clinch_recover_01. Fade states other than Ready are ignored.
        Handler.GetInstance().HandleDelay((messge) => {
            if (gameInfo.gameState == GameState.Recover)
            {
                BoxingUIEpic.RunUICommand("black", "blackIn", (state) =>
                {
                    switch (state)
                    {
                        case UICommandState.Ready:
                            if (gameInfo.gameState == GameState.Recover)
                            {
                                GameEvent.Post(GameEvent.GameEventType.RecoverPrepare, index);
                                GameEvent.Post(GameEvent.GameEventType.TimeNormal);
                                BoxerAnimationHelper.DoAction(gameInfo.recover.gameObject,
                                           BoxerUtils.Strategy.clinch_recover_01);
                            }
                            break;
                    }
                });
            }
        },
       GameManager.TIME_TO_RECOVER);
        SoundManager.GetInstance().StopEffect("fx_step");
    }

    /// <summary>
    /// Ends a recovery: re-enables both controllers, applies RecoverSuccess to the recovering
    /// fighter's info, idles both boxers and returns to Playing. It dereferences gameInfo.recover
    /// and gameInfo.waiter, so GameCouldRecover must have set them.
    /// </summary>
    private void RecoverSuccess(int playerIndex)
    {
        gameInfo.player1BoxerController.IsEnable = true;
        gameInfo.player2BoxerController.IsEnable = true;
        gameInfo.recover.BoxerInfo.RecoverSuccess();
        BoxerAnimationHelper.DoAction(gameInfo.recover.gameObject, BoxerUtils.Strategy.idle_normal);
        BoxerAnimationHelper.DoAction(gameInfo.waiter.gameObject, BoxerUtils.Strategy.idle_normal);
        gameInfo.gameState = GameState.Playing;
    }
    /// <summary>
    /// Same re-enable and idle steps as RecoverSuccess, but without calling
    /// BoxerInfo.RecoverSuccess and without changing gameState.
    /// </summary>
    private void RecoverGuideSuccess(int playerIndex)
    {
        gameInfo.player1BoxerController.IsEnable = true;
        gameInfo.player2BoxerController.IsEnable = true;
        BoxerAnimationHelper.DoAction(gameInfo.recover.gameObject, BoxerUtils.Strategy.idle_normal);
        BoxerAnimationHelper.DoAction(gameInfo.waiter.gameObject, BoxerUtils.Strategy.idle_normal);
    }

    /// <summary>
    /// A failed recovery ends the match through the GameOver event, passing the index on so
    /// GameOver can choose that boxer's pose.
    /// </summary>
    private void RecoverFailed(int playerIndex)
    {
        GameEvent.Post(GameEvent.GameEventType.GameOver, playerIndex);
    }

    /// <summary>
    /// Returns the human-controlled side. With PlayingView.None, player 1 is returned, which
    /// matches the playerIndex 1 that InitController sets for that view.
    /// </summary>
    public BoxerController GetPlayerBoxerController()
    {
        switch (SceneParam.playingView)
        {
            case PlayingView.UsePlayer1:
                return gameInfo.player1BoxerController;
            case PlayingView.UsePlayer2:
                return gameInfo.player2BoxerController;
            default:
                return gameInfo.player1BoxerController;
        }
    }

    /// <summary>
    /// Mirror of GetPlayerBoxerController, returning player 2 for None.
    /// </summary>
    public BoxerController GetOpponentBoxerController()
    {
        switch (SceneParam.playingView)
        {
            case PlayingView.UsePlayer1:
                return gameInfo.player2BoxerController;
            case PlayingView.UsePlayer2:
                return gameInfo.player1BoxerController;
            default:
                return gameInfo.player2BoxerController;
        }
    }

    /// <summary>
    /// 处理相关的拳击手的事件
    /// </summary>
    /// <param name="boxerEvent"></param>
    private void OnBoxerEvent(BoxerEvent boxerEvent)
    {
        // The last aggressor, defender and strategy are stored on every event, whatever the state.
        // A knockdown counts only while Playing: it posts KnockDown and DistanceOff and plays the
        // cheer.
        gameInfo.aggressor = boxerEvent.aggressor;
        gameInfo.defender = boxerEvent.defender;
        gameInfo.strategy = boxerEvent.strategy;
        if (BoxerUtils.IsKnockDown(boxerEvent.strategy) &&
            gameInfo.gameState == GameState.Playing)
        {
            GameEvent.Post(GameEvent.GameEventType.KnockDown);
            GameEvent.Post(GameEvent.GameEventType.DistanceOff);

            // The delayed check takes the participants from this boxerEvent rather than from
            // gameInfo, which later events may overwrite within TIME_KNOCKDOWN. && short-circuits,
            // so GameCouldRecover, and the Recover it starts, run only if the state is still
            // Playing after the delay.
            Handler.GetInstance().HandleDelay((messge) => {
                if (gameInfo.gameState == GameState.Playing &&
                    !GameCouldRecover(boxerEvent.aggressor, boxerEvent.defender, boxerEvent.strategy))
                {
                    GameEvent.Post(GameEvent.GameEventType.RoundOver);
                }
            },
            GameManager.TIME_KNOCKDOWN);
            SoundManager.GetInstance().PlayEffect("fx_cheer");
        }

        // When player 2 is the aggressor and the low-stamina flag is set, the dodge guide is
        // shown. This applies to any boxer event from player 2, knockdown or not.
        if (gameInfo.aggressor == gameInfo.player2BoxerController &&
             playerStaminaLow)
        {
            Commander commander = SingletonScript<Commander>.GetInstance();
            commander.Execute(new PlayingGuide(Str.PlayingGuide.DODGE));
        }
    }


    /// <summary>
    /// Set by PlayerStaminaLow and cleared by PlayerStaminaNormal in HandleGameEvent; it starts
    /// false.
    /// </summary>
    private bool playerStaminaLow;

    /// <summary>
    /// Central dispatcher subscribed in Awake: each event type maps to one phase method, and types
    /// not listed are ignored. Several methods post further events, such as GameToggle posting
    /// GamePause, and those come back through this method.
    /// </summary>
    public void HandleGameEvent(GameEvent gameEvent)
    {
        switch (gameEvent.eventType)
        {
            case GameEvent.GameEventType.GameInit:
                GameInit(gameInfo);
                // Analytics run right after initialization. FlurryFight catches its own
                // exceptions, so a logging error does not escape this handler.
                FlurryFight();
                break;
            case GameEvent.GameEventType.GameReset:
                GameReset(gameInfo);
                break;
            case GameEvent.GameEventType.GameReady:
                GameReady(gameInfo);
                break;
            case GameEvent.GameEventType.GameStart:
                GameStart(gameInfo);
                break;
            case GameEvent.GameEventType.GameOver:
                GameOver(gameInfo, gameEvent.playerIndex);
                break;
            case GameEvent.GameEventType.GameRest:
                GameRest();
                break;
            case GameEvent.GameEventType.GameOverResult:
                GameOverResult(gameInfo);
                break;
            case GameEvent.GameEventType.GameReplay:
                GameReplay(gameInfo);
                break;
            case GameEvent.GameEventType.GamePause:
                GamePause(gameInfo);
                break;
            case GameEvent.GameEventType.GameContinue:
                GameContinue(gameInfo);
                break;
            case GameEvent.GameEventType.GameToggle:
                GameToggle(gameInfo);
                break;
            case GameEvent.GameEventType.GameTimeUp:
                GameTimeUp();
                break;
            case GameEvent.GameEventType.ShowTimePlayer1:
                ShowTimePlayer1();
                break;
            case GameEvent.GameEventType.ShowTimePlayer2:
                ShowTimePlayer2();
                break;
            case GameEvent.GameEventType.RoundStart:
                RoundStart();
                break;
            case GameEvent.GameEventType.RoundOver:
                RoundOver();
                break;
            case GameEvent.GameEventType.Recover:
                Recover(gameEvent.playerIndex);
                break;
            case GameEvent.GameEventType.RecoverSuccess:
            // Both success variants share the same handling.
            case GameEvent.GameEventType.RecoverSuccessBefore3:
                RecoverSuccess(gameEvent.playerIndex);
                break;
            case GameEvent.GameEventType.RecoverFailed:
                RecoverFailed(gameEvent.playerIndex);
                break;
            case GameEvent.GameEventType.RecoverGuideSuccess:
                RecoverGuideSuccess(gameEvent.playerIndex);
                break;
            case GameEvent.GameEventType.PlayerHealthLow:
                // Low health shows the four blood overlay sprites and normal health hides them.
                // They are looked up by name on each event.
                GameObjectPool.GetInstance().FindComponent<UISprite>("blood01").enabled = true;
                GameObjectPool.GetInstance().FindComponent<UISprite>("blood02").enabled = true;
                GameObjectPool.GetInstance().FindComponent<UISprite>("blood03").enabled = true;
                GameObjectPool.GetInstance().FindComponent<UISprite>("blood04").enabled = true;
                break;
            case GameEvent.GameEventType.PlayerHealthNormal:
                GameObjectPool.GetInstance().FindComponent<UISprite>("blood01").enabled = false;
                GameObjectPool.GetInstance().FindComponent<UISprite>("blood02").enabled = false;
                GameObjectPool.GetInstance().FindComponent<UISprite>("blood03").enabled = false;
                GameObjectPool.GetInstance().FindComponent<UISprite>("blood04").enabled = false;
                break;
            case GameEvent.GameEventType.PlayerStaminaLow:
                // The flag feeds OnBoxerEvent's dodge hint, and the block guide is shown each time
                // this event arrives.
                playerStaminaLow = true;
                Commander commander = SingletonScript<Commander>.GetInstance();
                commander.Execute(new PlayingGuide(Str.PlayingGuide.BLOCK));
                break;
            case GameEvent.GameEventType.PlayerStaminaNormal:
                playerStaminaLow = false;
                break;
        }
    }
    /// <summary>
    /// Career and CareerLoop fights log the career index, and every logged fight, QuickPlay
    /// included, records player 2's boxer UID. A career index's first fight is logged once, tracked
    /// through GetCareerFight and SetCareerFight. Other scene types log nothing, and any exception,
    /// such as one from a missing player2Info, is logged instead of thrown.
    /// </summary>
    private void FlurryFight() {
	    try
	    {
	        switch (SceneParam.sceneType) {
		        case SceneType.Career:
                case SceneType.CareerLoop:
                    int careerIndex = FlurryLoggerUtils.GetInstance().CareerIndex();
                    FlurryLogger.Career_Fight(careerIndex);
                    FlurryLogger.All_Fight("Career", SceneParam.player2Info.boxer.UID);
                    if(false == FlurryLoggerUtils.GetInstance().GetCareerFight(careerIndex))
                    {
                        FlurryLogger.Career_Fight_First(careerIndex);
                        FlurryLoggerUtils.GetInstance().SetCareerFight(careerIndex);
                    }
                    break;
                case SceneType.QuickPlay:
                       FlurryLogger.All_Fight("QuickPlay", SceneParam.player2Info.boxer.UID);
                    break;        
                }
        }
        catch (System.Exception e)
	    {
	        Log.E(e);    
	    }

    }
}
