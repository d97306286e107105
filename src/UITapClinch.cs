/*
 * Runs the clinch tapping minigame. GameEvents show or hide the clinch button, start the tap bar
 * when either boxer clinches, and stop it when time is up. While the bar runs, Update mirrors
 * QuickTap progress into a sprite fill and dot offset and steadily speeds up the bar's drain.
 * QuickTap's full and empty callbacks end the round and post ClinchSuccess or ClinchFailed.
 */
using UnityEngine;
using Jalrinor.Events;

/// <summary>
/// Ui Clinch score.
/// </summary>
public class UITapClinch : MonoBehaviour
{
    /// <summary>
    /// The clinch button.
    /// </summary>
    public GameObject clinchButton;

    /// <summary>
    /// The clinch progress.
    /// </summary>
    public UISprite clinchProgress;
    public UIAnchor clinchProgressDot;

    /// <summary>
    /// The clinch tap.
    /// </summary>
    public QuickTap quickTap;

    /// <summary>
    /// The start time.
    /// </summary>
    private float startTime;

    /// <summary>
    /// Awake this instance.
    /// </summary>
    void Awake()
    {
        // The tap popup starts hidden. The GameEvent registration here is paired with the
        // Unregister in OnDestroy.
        UISwitcher.GetInstance().HidePopup("tappanel02");
        EventManager.GetInstance().Register<GameEvent>(OnGameEvent);
        ClinchUnready();
    }

    void OnDestroy()
    {
        EventManager.GetInstance().Unregister<GameEvent>(OnGameEvent);
    }

    /// <summary>
    /// Start this instance.
    /// </summary>
    void Start()
    {
        Init();
    }

    /// <summary>
    /// Update this instance.
    /// </summary>
    void Update()
    {
        clinchProgress.fillAmount = quickTap.Progress;
        clinchProgressDot.relativeOffset.x = quickTap.Progress;
        // The drain per second grows exponentially with the time since StartTap. For example, with
        // a base drain of 10, a growth factor of 1.5 and a time step of 2 s, the drain after 4 s
        // is 10 × 1.5² = 22.5.
        quickTap.decreaseScoreStep = GlobalHelper.ClinchDecPerSec * Mathf.Pow(GlobalHelper.ClinchDecPlus, (Time.time - startTime) / GlobalHelper.ClinchTimeStep);
    }

    public void Init()
    {
        quickTap.Init();
        // Existing subscribers are cleared before subscribing, so calling Init again does not make
        // OnFullScore or OnEmptyScore fire twice.
        Jalrinor.Cs.Delegates.DelegateHelper.RemoveEvent(quickTap, "onFullScore");
        Jalrinor.Cs.Delegates.DelegateHelper.RemoveEvent( quickTap, "onEmptyScore");
        quickTap.onFullScore += OnFullScore;
        quickTap.onEmptyScore += OnEmptyScore;
        ClinchUnready();
    }

    private void OnGameEvent(GameEvent gameEvent)
    {
        switch (gameEvent.eventType)
        {
            case GameEvent.GameEventType.ClinchReady:
                ClinchReady();
                break;
            case GameEvent.GameEventType.ClinchUnready:
                ClinchUnready();
                break;
            case GameEvent.GameEventType.PlayerClinch:
            case GameEvent.GameEventType.OpponentClinch:
                ClinchStart();
                break;
            case GameEvent.GameEventType.GameTimeUp:
                StopTap();
                break;
        }
    }

    /// <summary>
    /// Clinchs the ready.
    /// </summary>
    public void ClinchReady()
    {
        clinchButton.SetActiveRecursively(true);
    }

    /// <summary>
    /// Clinchs the unready.
    /// </summary>
    public void ClinchUnready()
    {
        clinchButton.SetActiveRecursively(false);
    }

    /// <summary>
    /// Clinchs the start.
    /// </summary>
    public void ClinchStart()
    {
        StartTap();
        SoundManager.GetInstance().PlayEffect("fx_clinching_time");
    }

    public void StartTap()
    {
        quickTap.targetScore = GlobalHelper.ClinchBarMax;
        quickTap.initScore = GlobalHelper.ClinchBarDefault;
        quickTap.decreaseTimeStep = 1;
        quickTap.decreaseScoreStep = GlobalHelper.ClinchDecPerSec;
        // Points per tap scale by the player's power over the opponent's power and shrink by
        // ClinchDecay for each clinch after the first. For example, 5 × 120 / 100 × 0.8^(2 − 1) =
        // 4.8.
        quickTap.increaseScoreStep = GlobalHelper.ClinchIncPerTap * BoxingGameInfo.GetInstance().player1BoxerController.BoxerInfo.Power / BoxingGameInfo.GetInstance().player2BoxerController.BoxerInfo.Power  * Mathf.Pow(GlobalHelper.ClinchDecay, BoxingGameInfo.GetInstance().player1BoxerController.BoxerInfo.clinchCount - 1);
        UISwitcher.GetInstance().ShowPopup("tappanel02");
        quickTap.StartTap();
        // The start time is taken when the bar starts, so the drain escalation in Update begins
        // from its base rate.
        startTime = Time.time;
        GameEvent.Post(GameEvent.GameEventType.TimeNormal);
    }

    public void StopTap()
    {
        quickTap.StopTap();
        UISwitcher.GetInstance().HidePopup("tappanel02");
    }

    private void OnTap(TapGesture gesture)
    {
        quickTap.OnTap();
    }

    private void OnFullScore()
    {
        // Both outcomes stop the tap and hide the popup before posting, so listeners see the bar
        // already closed.
        StopTap();
        GameEvent.Post(GameEvent.GameEventType.ClinchSuccess);
    }

    private void OnEmptyScore()
    {
        StopTap();
        GameEvent.Post(GameEvent.GameEventType.ClinchFailed);
    }
}
