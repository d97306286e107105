/*
 * Base component for a timed gym drill that subclasses fill in. Init fetches a timer keyed by the
 * concrete class name and hooks the time-up and player-reaction events. While that timer runs,
 * Update calls UpdateExercise each frame and each posted PlayerReaction reaches JudgeReaction.
 * When time runs out, OnTimeUp finishes the drill, posts a TimeUp result, counts one daily
 * training and disables the component, so Enable must be set true again (re-running Init) before
 * the next drill.
 */
using UnityEngine;
using Jalrinor.Events;
using Jalrinor.Boxing.Achievements;

public class GymExercise : MonoBehaviour
{
    public enum ExerciseType
    {
        Sandbag, Squat, ReflexBag
    }

    public enum SandbagReaction
    {
        leftJab, rightJab, leftHook, rightHook, leftUppercut, rightUppercut
    }

    public enum ReflexReaction
    {
        speedball_left_01, speedball_right_01
    }

    /// <summary>
    /// 完美的区间：1 - PERFERCT
    /// 优良的区间：PERFECT - GOOD
    /// </summary>
    public static float PERFECT = 0.6f;
    public static float GOOD = 0.9f;

    /// <summary>
    /// Event carrying one player input; the tap handler fills both fields from the same screen
    /// side.
    /// </summary>
    public class PlayerReaction : IEvent
    {
        public SandbagReaction reaction;

        public ReflexReaction reflexReaction;
    }

    /// <summary>
    /// Outcome event; a freshly created result counts as Miss until something sets another state.
    /// </summary>
    public class ReactionResult : IEvent
    {
        public enum State
        {
            Perfect, Good, NotGood, Miss, TimeUp
        }

        public State state = State.Miss;

        public float upgrade;
    }

    public class ExerciseItem
    {
    }

    public Timer timer;

    public float totalTime = 30.1f;

    public bool Enable
    {
        get
        {
            return enabled;
        }
        set
        {
            // Enabling re-runs Init, which hooks onTimeUp and the reaction handler once each, so
            // enabling again does not stack them.
            enabled = value;
            if (enabled)
            {
                Init();
            }
        }
    }

    public virtual void Init()
    {
        // The timer is fetched by the concrete subclass's type name, so each kind of drill gets
        // its own named timer.
        timer = Timer.GetInstance(GetType().Name);
        timer.onTimeUp -= OnTimeUp;
        timer.onTimeUp += OnTimeUp;
        EventManager.GetInstance().Unregister<PlayerReaction>(OnPlayerReaction);
        EventManager.GetInstance().Register<PlayerReaction>(OnPlayerReaction);
    }

    void OnDestroy()
    {
        EventManager.GetInstance().Unregister<PlayerReaction>(OnPlayerReaction);
    }

    public virtual void Update()
    {
        if (NeedUpdate())
        {
            UpdateExercise();
        }
    }

    public virtual void OnPlayerReaction(PlayerReaction playerReaction)
    {
        if (NeedJudge())
        {
            JudgeReaction(playerReaction);
        }
    }

    public virtual bool NeedGenerate()
    {
        return true;
    }

    /// <summary>
    /// generate sandbag info
    /// </summary>
    public virtual void GenerateExercise()
    {
    }

    /// <summary>
    /// Input is judged only while a timer exists and reports isRunning; otherwise posted reactions
    /// are dropped.
    /// </summary>
    public virtual bool NeedJudge()
    {
        if (timer == null)
            return false;
        return timer.isRunning;
    }

    /// <summary>
    /// judge the playerReaction
    /// </summary>
    /// <param name="playerReaction"></param>
    public virtual void JudgeReaction(PlayerReaction playerReaction)
    {
    }

    public virtual bool NeedUpdate()
    {
        if (timer == null)
            return false;
        return timer.isRunning;
    }

    public virtual void UpdateExercise()
    {
    }

    public virtual void StartExercise()
    {
        if (timer != null)
        {
            // Starts the countdown at totalTime seconds, 30.1 by default.
            timer.StartTimer(totalTime);
        }
    }

    public virtual void StopExercise()
    {
        timer.Stop();
    }

    public virtual void PauseExercise()
    {
        if (timer != null)
        {
            timer.Pause();
        }
    }

    public virtual void ContinueExercise()
    {
        if (timer != null)
        {
            timer.Continue();
        }
    }

    public virtual void ToggleExercise()
    {
        if (timer != null)
        {
            timer.Toggle();
        }
    }

    public virtual void FinishExercise()
    {
    }

    public virtual string CurrentTime()
    {
        // Shows "00:00" until Init has fetched a timer; otherwise formats the countdown from the
        // timer's target and total times.
        return timer == null ? "00:00" : StringUtils.ToMinutesCountDown(timer.targetTime, timer.totalTime);
    }

    public virtual void OnTimeUp()
    {
        // Order matters: FinishExercise runs before the TimeUp result is posted, and setting
        // Enable false last disables the component so Unity stops calling Update.
        FinishExercise();
        ReactionResult reactionResult = new ReactionResult();
        reactionResult.state = ReactionResult.State.TimeUp;
        EventManager.GetInstance().Post(reactionResult);
        BoxingAchievement.GetInstance().dailyTraining += 1;
        Enable = false;
    }
}
