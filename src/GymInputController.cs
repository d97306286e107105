/*
 * Turns touch gestures into gym-drill input. Init reads the drill type from the BoxingGym scene
 * parameter and wires the QuickTap score events. Update then polls per drill type each frame, and
 * the squat drill only mirrors QuickTap progress onto a fill sprite. The gesture handlers skip
 * touches over UI and map taps, swipes and drags on the sandbag or reflex bag to a PlayerReaction
 * plus a BoxerAnimEvent for the matching boxer animation. They post both only when the
 * ExerciseAdapter found under "_UI" does not show a stopped or missing timer or a missing
 * exercise. Squat taps go straight to QuickTap.
 */
using UnityEngine;
using Jalrinor.Scenes;
using Jalrinor.GameObjects;

public class GymInputController : MonoBehaviour
{
    /// <summary>
    /// Inspector default; replaced by the scene parameter once its callback in Init has run.
    /// </summary>
    public GymExercise.ExerciseType exerciseType;

    /// <summary>
    /// Bar whose fill tracks QuickTap progress during the squat drill.
    /// </summary>
    public UISprite squatProgress;

    public QuickTap quickTap;

    public GymExercise exercise;

    void Start()
    {
        // Init runs first, so quickTap.Init is called and the score events are rewired before
        // quickTap.StartTap begins tapping.
        Init();
        StartTap();
    }

    void Update()
    {
        // Polled every frame; the branch follows exerciseType, which may still be the inspector
        // value until the scene parameter callback has set it.
        switch (exerciseType)
        {
            case GymExercise.ExerciseType.Sandbag:
                SandbagReaction();
                break;
            case GymExercise.ExerciseType.Squat:
                SquatReaction();
                break;
            case GymExercise.ExerciseType.ReflexBag:
                ReflexbagReaction();
                break;
        }
    }

    public void Init()
    {
        quickTap.Init();
        // Handlers are removed through the helper, by event name, before the two subscriptions
        // below are added.
        Jalrinor.Cs.Delegates.DelegateHelper.RemoveEvent(quickTap, "onFullScore");
        Jalrinor.Cs.Delegates.DelegateHelper.RemoveEvent(quickTap, "onEmptyScore");

        quickTap.onFullScore += OnFullScore;
        quickTap.onEmptyScore += OnEmptyScore;

        // Sets exerciseType from the BoxingGym scene parameter whenever the callback is delivered,
        // which can be after Init returns.
        BoxingSceneParam.Get("BoxingGym", delegate(SceneParam sceneParam)
        {
            BoxingGymSceneParam param = sceneParam as BoxingGymSceneParam;
            exerciseType = param.exerciseType;
        });
    }

    public void SandbagReaction()
    {
        GymExercise.PlayerReaction playerReaction = new GymExercise.PlayerReaction();
        BoxerAnimEvent boxerAnimEvent = new BoxerAnimEvent();
        bool canHandle = false;
        // The adapter is looked up under the name "_UI" each frame. The chain below blocks posting
        // when the exercise's timer exists but is stopped, when the timer is missing, or when the
        // adapter has no exercise.
        ExerciseAdapter exerciseAdapter = GameObjectPool.GetInstance().FindComponent<ExerciseAdapter>("_UI");
        if (exerciseAdapter != null && exerciseAdapter.gymExercise != null && exerciseAdapter.gymExercise.timer != null && !exerciseAdapter.gymExercise.timer.isRunning)
        { 
            canHandle = false; 
        }
        else if (exerciseAdapter != null && exerciseAdapter.gymExercise != null && exerciseAdapter.gymExercise.timer == null)
        { 
            canHandle = false; 
        }
        else if (exerciseAdapter != null && exerciseAdapter.gymExercise == null)
        { 
            canHandle = false;
        }
        if (canHandle)
        {
            Jalrinor.Events.EventManager.GetInstance().Post(playerReaction);
            Jalrinor.Events.EventManager.GetInstance().Post(boxerAnimEvent);
        }
    }

    public void SquatReaction()
    {
        // Copies QuickTap's progress straight into the squat bar's fill every frame.
        squatProgress.fillAmount = quickTap.Progress;
    }

    public void ReflexbagReaction()
    {
        GymExercise.PlayerReaction playerReaction = new GymExercise.PlayerReaction();
        BoxerAnimEvent boxerAnimEvent = new BoxerAnimEvent();
        bool canHandle = false;
        // Same adapter lookup and blocking chain as in SandbagReaction.
        ExerciseAdapter exerciseAdapter = GameObjectPool.GetInstance().FindComponent<ExerciseAdapter>("_UI");
        if (exerciseAdapter != null && exerciseAdapter.gymExercise != null && exerciseAdapter.gymExercise.timer != null && !exerciseAdapter.gymExercise.timer.isRunning)
        {
            canHandle = false;
        }
        else if (exerciseAdapter != null && exerciseAdapter.gymExercise != null && exerciseAdapter.gymExercise.timer == null)
        {
            canHandle = false;
        }
        else if (exerciseAdapter != null && exerciseAdapter.gymExercise == null)
        {
            canHandle = false;
        }
        if (canHandle)
        {
            Jalrinor.Events.EventManager.GetInstance().Post(playerReaction);
            Jalrinor.Events.EventManager.GetInstance().Post(boxerAnimEvent);
        }
    }

    void OnTap(TapGesture gesture)
    {
        // Taps that land on UI are dropped before any drill handling.
        if (CameraHelper.GetInstance().HitUi(gesture.Position))
        {
            return;
        }
        switch (exerciseType)
        {
            case GymExercise.ExerciseType.Sandbag:
            case GymExercise.ExerciseType.ReflexBag:
                if (CameraHelper.GetInstance().HitUi(gesture.Position))
                {
                    return;
                }
                // Only taps shorter than 0.5 seconds count as punches. A tap whose raycast hit an
                // object on the "UI" layer is ignored, while a tap that hit nothing passes.
                if (gesture.ElapsedTime < 0.5f)
                {
                    if (gesture.Hit.transform == null || gesture.Hit.transform.gameObject.layer != LayerMask.NameToLayer("UI"))
                    {
                        GymExercise.PlayerReaction playerReaction = new GymExercise.PlayerReaction();
                        BoxerAnimEvent boxerAnimEvent = new BoxerAnimEvent();
                        bool canHandle = false;
                        // Screen side picks the hand: the left half gives a left jab and left
                        // speedball hit, the right half the right ones. Both reaction fields are
                        // always filled, and the animation strategy depends on the drill type.
                        if (ScreenHelper.IsLeft(gesture.Position))
                        {
                            playerReaction.reaction = GymExercise.SandbagReaction.leftJab;
                            playerReaction.reflexReaction = GymExercise.ReflexReaction.speedball_left_01;
                            switch (exerciseType)
                            {
                                case GymExercise.ExerciseType.Sandbag:
                                    boxerAnimEvent.strategy = BoxerUtils.Strategy.attack_jab_left;
                                    break;
                                case GymExercise.ExerciseType.ReflexBag:
                                    boxerAnimEvent.strategy = BoxerUtils.Strategy.speedball_left_01;
                                    break;
                            }
                            canHandle = true;
                        }
                        else
                        {
                            playerReaction.reaction = GymExercise.SandbagReaction.rightJab;
                            playerReaction.reflexReaction = GymExercise.ReflexReaction.speedball_right_01;
                            switch (exerciseType)
                            {
                                case GymExercise.ExerciseType.Sandbag:
                                    boxerAnimEvent.strategy = BoxerUtils.Strategy.attack_jab_right;
                                    break;
                                case GymExercise.ExerciseType.ReflexBag:
                                    boxerAnimEvent.strategy = BoxerUtils.Strategy.speedball_right_01;
                                    break;
                            }
                            canHandle = true;
                        }
                        // canHandle is cleared when the adapter shows a stopped or missing timer
                        // or no exercise. If no adapter is found at all, none of the branches
                        // match and the reaction is still posted.
                        ExerciseAdapter exerciseAdapter = GameObjectPool.GetInstance().FindComponent<ExerciseAdapter>("_UI");
                        if (exerciseAdapter != null && exerciseAdapter.gymExercise != null && exerciseAdapter.gymExercise.timer != null && !exerciseAdapter.gymExercise.timer.isRunning)
                        {
                            canHandle = false;
                        }
                        else if (exerciseAdapter != null && exerciseAdapter.gymExercise != null && exerciseAdapter.gymExercise.timer == null)
                        {
                            canHandle = false;
                        }
                        else if (exerciseAdapter != null && exerciseAdapter.gymExercise == null)
                        {
                            canHandle = false;
                        }
                        if (canHandle)
                        {
                            Jalrinor.Events.EventManager.GetInstance().Post(playerReaction);
                            Jalrinor.Events.EventManager.GetInstance().Post(boxerAnimEvent);
                        }
                    }
                }
                break;
            case GymExercise.ExerciseType.Squat:
                // In the squat drill every tap that is not over UI goes to QuickTap, whatever its
                // length or position.
                quickTap.OnTap();
                break;
        }
    }

    void OnSwipe(SwipeGesture gesture)
    {
        if (CameraHelper.GetInstance().HitUi(gesture.Position))
        {
            return;
        }
        GymExercise.PlayerReaction playerReaction = new GymExercise.PlayerReaction();
        BoxerAnimEvent boxerAnimEvent = new BoxerAnimEvent();
        bool canHandle = false;
        // Only the sandbag drill maps swipes; for the other drills canHandle stays false and
        // nothing is posted.
        switch (exerciseType)
        {
            case GymExercise.ExerciseType.Sandbag:
                switch (gesture.Direction)
                {
                    // Directions are mirrored: a swipe to the left throws a right hook and a swipe
                    // to the right a left hook.
                    case FingerGestures.SwipeDirection.Left:
                        playerReaction.reaction = GymExercise.SandbagReaction.rightHook;
                        boxerAnimEvent.strategy = BoxerUtils.Strategy.attack_hook_right;
                        canHandle = true;
                        break;
                    case FingerGestures.SwipeDirection.Right:
                        playerReaction.reaction = GymExercise.SandbagReaction.leftHook;
                        boxerAnimEvent.strategy = BoxerUtils.Strategy.attack_hook_left;
                        canHandle = true;
                        break;
                    // Upward swipes, including either upper diagonal or their combined flag value,
                    // become an uppercut. The hand is chosen by the side of the screen where the
                    // swipe started, not where it ended.
                    case FingerGestures.SwipeDirection.Up:
                    case FingerGestures.SwipeDirection.UpperLeftDiagonal:
                    case FingerGestures.SwipeDirection.UpperRightDiagonal:
                    case FingerGestures.SwipeDirection.UpperLeftDiagonal | FingerGestures.SwipeDirection.UpperRightDiagonal:
                        if (ScreenHelper.IsLeft(gesture.StartPosition))
                        {
                            playerReaction.reaction = GymExercise.SandbagReaction.leftUppercut;
                            boxerAnimEvent.strategy = BoxerUtils.Strategy.attack_uppercut_left;
                            canHandle = true;
                        }
                        else
                        {
                            playerReaction.reaction = GymExercise.SandbagReaction.rightUppercut;
                            boxerAnimEvent.strategy = BoxerUtils.Strategy.attack_uppercut_right;
                            canHandle = true;
                        }
                        // Any other direction, such as down, matches no case and leaves canHandle
                        // false.
                        break;
                }
                break;
        }
        ExerciseAdapter exerciseAdapter = GameObjectPool.GetInstance().FindComponent<ExerciseAdapter>("_UI");
        if (exerciseAdapter != null && exerciseAdapter.gymExercise != null && exerciseAdapter.gymExercise.timer != null && !exerciseAdapter.gymExercise.timer.isRunning)
        {
            canHandle = false;
        }
        else if (exerciseAdapter != null && exerciseAdapter.gymExercise != null && exerciseAdapter.gymExercise.timer == null)
        {
            canHandle = false;
        }
        else if (exerciseAdapter != null && exerciseAdapter.gymExercise == null)
        {
            canHandle = false;
        }
        if (canHandle)
        {
            Jalrinor.Events.EventManager.GetInstance().Post(playerReaction);
            Jalrinor.Events.EventManager.GetInstance().Post(boxerAnimEvent);
        }
    }

    void OnDrag(DragGesture gesture)
    {
        if (CameraHelper.GetInstance().HitUi(gesture.Position))
        {
            return;
        }
        GymExercise.PlayerReaction playerReaction = new GymExercise.PlayerReaction();
        BoxerAnimEvent boxerAnimEvent = new BoxerAnimEvent();
        bool canHandle = false;
        switch (exerciseType)
        {
            case GymExercise.ExerciseType.Sandbag:
                // Direction comes from GetDragDirection applied to the drag's DeltaMove. The
                // mapping matches OnSwipe, including a left drag giving a right hook.
                switch (InputBoxerController.GetDragDirection(gesture.DeltaMove))
                {
                    case InputBoxerController.DragDirection.Left:
                        playerReaction.reaction = GymExercise.SandbagReaction.rightHook;
                        boxerAnimEvent.strategy = BoxerUtils.Strategy.attack_hook_right;
                        canHandle = true;
                        break;
                    case InputBoxerController.DragDirection.Right:
                        playerReaction.reaction = GymExercise.SandbagReaction.leftHook;
                        boxerAnimEvent.strategy = BoxerUtils.Strategy.attack_hook_left;
                        canHandle = true;
                        break;
                    case InputBoxerController.DragDirection.Up:
                    case InputBoxerController.DragDirection.UpLeft:
                    case InputBoxerController.DragDirection.UpRight:
                        // Uppercut hand follows the side of the screen where the drag started.
                        if (ScreenHelper.IsLeft(gesture.StartPosition))
                        {
                            playerReaction.reaction = GymExercise.SandbagReaction.leftUppercut;
                            boxerAnimEvent.strategy = BoxerUtils.Strategy.attack_uppercut_left;
                            canHandle = true;
                        }
                        else
                        {
                            playerReaction.reaction = GymExercise.SandbagReaction.rightUppercut;
                            boxerAnimEvent.strategy = BoxerUtils.Strategy.attack_uppercut_right;
                            canHandle = true;
                        }
                        break;
                }
                break;
        }
        // Same adapter check as in the tap and swipe handlers; a missing adapter lets the reaction
        // through.
        ExerciseAdapter exerciseAdapter = GameObjectPool.GetInstance().FindComponent<ExerciseAdapter>("_UI");
        if (exerciseAdapter != null && exerciseAdapter.gymExercise != null && exerciseAdapter.gymExercise.timer != null && !exerciseAdapter.gymExercise.timer.isRunning)
        {
            canHandle = false;
        }
        else if (exerciseAdapter != null && exerciseAdapter.gymExercise != null && exerciseAdapter.gymExercise.timer == null)
        {
            canHandle = false;
        }
        else if (exerciseAdapter != null && exerciseAdapter.gymExercise == null)
        {
            canHandle = false;
        }
        if (canHandle)
        {
            Jalrinor.Events.EventManager.GetInstance().Post(playerReaction);
            Jalrinor.Events.EventManager.GetInstance().Post(boxerAnimEvent);
        }
    }

    public void StartTap()
    {
        // Starting and stopping the tap meter simply forward to QuickTap.
        quickTap.StartTap();
    }

    public void StopTap()
    {
        quickTap.StopTap();
    }

    private void OnFullScore()
    {
    }

    private void OnEmptyScore()
    {
    }
}
