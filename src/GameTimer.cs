/*
 * Runs a round countdown on a shared timer and switches the game's time scale in response to game
 * events. Awake fetches the timer, clears earlier onTimeUp handlers and adds its own, picks the
 * round length from the scene type, and registers for GameEvent; OnDestroy unregisters. Round
 * start, stop, pause and continue events map to timer calls, and start, stop, continue and time-up
 * also restore the normal scale. The label is redrawn every frame from the timer, and running out
 * posts a GameTimeUp event for other listeners.
 */
using UnityEngine;

public class GameTimer : MonoBehaviour, Jalrinor.Games.IGameTime
{
    public Timer timer;
    public UILabel timeLabel;
    float roundTime;
    public float timeScaleStop = 0f;
    public float timeScaleNormal = 1f;
    public float timeScaleSlowdown = 0.2f;
    public float timeScaleQuick = 2f;

    public float currentTimeScale = 1f;

    /// <summary>
    /// Static, so a scale can be set without an instance; the four instance presets below all route
    /// through here.
    /// </summary>
    public static void TimeScale(float scale)
    {
        Jalrinor.Games.GameTimeHelper.TimeScale(scale);
    }
    public void TimeStop()
    {
        TimeScale(timeScaleStop);
    }
    public void TimeSlow()
    {
        TimeScale(timeScaleSlowdown);
    }
    public void TimeQuick()
    {
        TimeScale(timeScaleQuick);
    }
    public void TimeNormal()
    {
        TimeScale(timeScaleNormal);
    }

	void Awake()
    {
        timer = Timer.GetInstance("_TimerGame");
        // Clears handlers already on onTimeUp before subscribing, so a repeated Awake adds
        // GameTimeUp once rather than stacking a second call.
        Jalrinor.Cs.Delegates.DelegateHelper.RemoveEvent(timer, "onTimeUp");
        timer.onTimeUp += GameTimeUp;

        BoxingPlayingSceneParam sceneParam = BoxingSceneParam.Get(BoxingScene.BoxingPlaying) as BoxingPlayingSceneParam;
        SceneType sceneType = sceneParam.sceneType;
        // Quick play takes the round length saved in BoxingPref; every other scene type gets a
        // fixed 60 seconds.
        switch (sceneType)
        {
            case SceneType.QuickPlay:
                this.roundTime = BoxingPref.GetInstance().roundTime;
                break;
            default:
                this.roundTime = 60f;
                break;
        }

        Jalrinor.Events.EventManager.GetInstance().Register<GameEvent>(OnGameEvent);
    }
    void Update()
    {
        GameTimeUpdate();
    }
    void OnDestroy()
    {
        Jalrinor.Events.EventManager.GetInstance().Unregister<GameEvent>(OnGameEvent);
    }

    void OnGameEvent(GameEvent gameEvent)
    {
        switch (gameEvent.eventType)
        {
            case GameEvent.GameEventType.GamePause:
                GameTimePause();
                break;
            case GameEvent.GameEventType.GameContinue:
                GameTimeContinue();
                break;
            case GameEvent.GameEventType.RoundStart:
                GameTimeStart();
                break;
            case GameEvent.GameEventType.GameOver:
            // Game over and rest stop the timer instead of pausing it, so the next RoundStart
            // begins again from roundTime.
            case GameEvent.GameEventType.GameRest:
                GameTimeStop();
                break;
            case GameEvent.GameEventType.KnockDown:
            // A knockdown and the recovery phases freeze the clock without touching the time
            // scale; a successful recovery resumes it.
            case GameEvent.GameEventType.RecoverPrepare:
            case GameEvent.GameEventType.RecoverStart:
                GameTimePause();
                break;
            case GameEvent.GameEventType.RecoverSuccess:
            case GameEvent.GameEventType.RecoverSuccessBefore3:
                GameTimeContinue();
                break;
            case GameEvent.GameEventType.TimeSlow:
                TimeSlow();
                break;
            case GameEvent.GameEventType.TimeQuick:
                TimeQuick();
                break;
            case GameEvent.GameEventType.TimeNormal:
                TimeNormal();
                break;
        }
    }

    public void GameTimeStart()
    {
        timer.StartTimer(roundTime);
        // Normal scale is reapplied here and in stop, continue and time-up, so a slow or quick
        // scale set by a TimeSlow or TimeQuick event does not carry into the next phase.
        TimeNormal();
    }

    public void GameTimeStop()
    {
        timer.Stop();
        TimeNormal();
    }

    public void GameTimePause()
    {
        // Unlike the other transitions, pausing leaves the current time scale as it is.
        timer.Pause();
    }

    public void GameTimeContinue()
    {
        timer.Continue();
        TimeNormal();
    }

    public void GameTimeUp()
    {
        // Subscribed to the timer's onTimeUp in Awake; posting the event lets other listeners
        // react to the end of the round.
        GameEvent.Post(GameEvent.GameEventType.GameTimeUp);
        TimeNormal();
    }

    public void GameTimeUpdate()
    {
        // Called from Update on every frame rather than on timer ticks.
        timeLabel.text = StringUtils.ToMinutesCountDown(timer.targetTime, timer.totalTime);
    }
}
