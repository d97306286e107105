/*
 * Runs the knockdown recovery tapping bar. On RecoverStart it records which player went down. If
 * that is the local player, it starts a QuickTap bar from zero; otherwise it only shows the panel
 * and countdown sprites. Either way a 10-second timer starts. Update smooths the bar toward the
 * tap progress, feeds the same value to BoxerRecover, plays a number sound each time the
 * whole-second count changes, and sets the countdown sprite. A full bar posts one of three success
 * events, picked by guide mode and the timer. Time running out posts RecoverFailed, except in
 * guide mode, where the bar restarts.
 */
using UnityEngine;
using Jalrinor.Cs.Delegates;

public class UITapRecover : MonoBehaviour
{
    public UISprite recoverProgress;
    public UIAnchor recoverProgressDot;
    public QuickTap quickTap;
    public UILabel recoverTime;
    public Timer recoverTimer;
    public BoxerRecover boxerRecover;
    public bool recoveGuide;

    private int time;

    public UISprite time0;
    public UISprite time1;
    private int recoverIndex;
    private int last;

    void Awake()
    {
        UISwitcher.GetInstance().HidePopup("tappanel01");
        Jalrinor.Events.EventManager.GetInstance().Register<GameEvent>(OnGameEvent);
        recoverTimer = Timer.GetInstance("_TimerRecover");
        // Old onTimeUp handlers are removed first, so a recreated component does not add a second
        // OnTimeUp on the shared timer.
        Jalrinor.Cs.Delegates.DelegateHelper.RemoveEvent(recoverTimer, "onTimeUp");
        recoverTimer.onTimeUp += OnTimeUp;
        boxerRecover = BoxerRecover.GetInstance();
    }

    void OnDestroy()
    {
        Jalrinor.Events.EventManager.GetInstance().Unregister<GameEvent>(OnGameEvent);
    }

    public void Init()
    {
        quickTap.Init();
        DelegateHelper.RemoveEvent(quickTap, "onFullScore");
        DelegateHelper.RemoveEvent(quickTap, "onEmptyScore");
        quickTap.onFullScore += OnFullScore;
        quickTap.onEmptyScore += OnEmptyScore;
    }

    private void OnGameEvent(GameEvent gameEvent)
    {
        switch (gameEvent.eventType)
        {
            case GameEvent.GameEventType.RecoverStart:
                recoverIndex = gameEvent.playerIndex;
                // Only the local player taps; for the other player's knockdown the panel and
                // countdown objects are activated directly, without starting QuickTap.
                if (BoxingGameInfo.GetInstance().playerIndex == gameEvent.playerIndex)
                {
                    StartTap(0);
                }
                else
                {
                    GameObjectPool.GetInstance().Find("tappanel01").active = true;
                    GameObjectPool.GetInstance().Find("time0").active = true;
                    GameObjectPool.GetInstance().Find("time1").active = true;
                }
                
                recoverTimer.StartTimer(10);
                break;
            case GameEvent.GameEventType.GameTimeUp:
                recoverTimer.Stop();
                StopTap();
                break;
        }
    }

    void Start()
    {
        Init();
    }

    void Update()
    {
        // In guide mode the score is kept at no less than totalTime / 10 of dstScore. For example,
        // totalTime 6 with dstScore 100 sets the score to 60.
        if (recoveGuide && quickTap.Progress < recoverTimer.totalTime / 10)
        {
            quickTap.currentScore = recoverTimer.totalTime * quickTap.dstScore / 10;
        }

        if (quickTap.isRunning)
        {
            // A lerp factor of deltaTime × 5 eases the bar toward the real progress instead of
            // jumping. BoxerRecover gets the same smoothing.
            recoverProgress.fillAmount = Mathf.Lerp(recoverProgress.fillAmount, quickTap.Progress, Time.deltaTime * 5);
            recoverProgressDot.relativeOffset.x = recoverProgress.fillAmount;
            boxerRecover.progress = Mathf.Lerp(boxerRecover.progress , quickTap.Progress, Time.deltaTime * 5);
        }

        // The cast truncates, so the sound plays once each time the whole-second value changes.
        // Going from 9.99 to 9.0 plays fx_number_9 a single time.
        time = (int)recoverTimer.totalTime;

        if (time != last)
        {
            last = time;

            SoundManager.GetInstance().PlayEffect("fx_number_" + last);
        }

        // The sprite name is built from the last digit: time 7 gives "03_07". When the last digit
        // is 0 (time 0 or 10), both sprites are disabled.
        if (time % 10 >= 1)
        {
            time0.spriteName = "03_0" + time % 10;
            time1.spriteName = time >= 10 ? "03_01" : "03_00";

            time0.enabled = true;
            time1.enabled = false;
        }
        else
        {
            time0.enabled = false;
            time1.enabled = false;
        }
    }

    public void StartTap(float initScore)
    {
        quickTap.targetScore = GlobalHelper.KDRecoverBarMax;
        quickTap.initScore = initScore;
        quickTap.decreaseTimeStep = 1;
        quickTap.decreaseScoreStep = GlobalHelper.KDRecoverDecPerSec;
        // Points per tap drop by KDRecoverDecay for each knockdown after the first, then are
        // divided by getupCoef. For example, 4 × 0.5^(3 − 1) / 2 = 0.5.
        quickTap.increaseScoreStep = GlobalHelper.KDRecoverIncPerTap * Mathf.Pow(GlobalHelper.KDRecoverDecay, BoxingGameInfo.GetInstance().player1BoxerController.BoxerInfo.knockDownCount - 1) / BoxingGameInfo.GetInstance().player1BoxerController.BoxerInfo.getupCoef;
        UISwitcher.GetInstance().ShowPopup("tappanel01");
        quickTap.StartTap();
    }

    public void StopTap()
    {
        quickTap.StopTap();
        UISwitcher.GetInstance().HidePopup("tappanel01");
        // Also hides the recover-time popup along with the tap panel.
        UISwitcher.GetInstance().HidePopup("ui_recover_time");
    }

    private void OnTap(TapGesture gesture)
    {
        quickTap.OnTap();
    }

    public void OnFullScore()
    {
        StopTap();
        // The timer is stopped so OnTimeUp cannot post a failure after this success.
        recoverTimer.Stop();

        if (recoveGuide)
        {
            GameEvent.Post(GameEvent.GameEventType.RecoverGuideSuccess, recoverIndex);
        }
        else if (recoverTimer.totalTime <= 7)
        {
            GameEvent.Post(GameEvent.GameEventType.RecoverSuccessBefore3, recoverIndex);
        }
        else
        {
            GameEvent.Post(GameEvent.GameEventType.RecoverSuccess, recoverIndex);
        }
    }

    /// <summary>
    /// An empty bar does not end the recovery; only the timer running out in OnTimeUp does.
    /// </summary>
    private void OnEmptyScore()
    {
    }

    private void OnTimeUp()
    {
        // In guide mode the bar restarts from its current score (Progress × dstScore) with a fresh
        // 10-second timer, so the guide never posts a failure.
        if (recoveGuide)
        {
            float tmp = quickTap.Progress;
            StartTap(tmp * quickTap.dstScore);
            recoverTimer.StartTimer(10);
        }
        else
        {
            StopTap();
            GameEvent.Post(GameEvent.GameEventType.RecoverFailed, recoverIndex);
        }
    }
}
