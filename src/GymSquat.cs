/*
 * Drives a tap-to-fill squat bar. A QuickTap component holds the player's fill, which is drawn as
 * a sprite fill, while a target line climbs from 0 to 1 at a rate that grows with elapsed exercise
 * time. When the line reaches the top, or when QuickTap reports a full score, Check grades the
 * current fill, posts a ReactionResult and resets the line. The grading also drives a flag that
 * switches the boxer between two looping animations.
 */
using UnityEngine;

public class GymSquat : GymExercise {

	public UIAnchor targetProgressUI;
	public UISprite squatProgress;
	public QuickTap quickTap;
	public GameObject boxer;

	public float targetProgress;
	public bool cannot;

	private float targetProgressTime = 5f;
	private float good = 0.6f;
	private float perfect = 0.9f;

	void Start() {
		SoundManager.GetInstance().PlayEffect("fx_breath");

		// Both clips loop so that CrossFade can switch between them freely in UpdateAnimation.
		boxer.animation["weighttraining_01"].wrapMode = WrapMode.Loop;
		boxer.animation["weighttraining_02"].wrapMode = WrapMode.Loop;

		boxer.animation.CrossFade("weighttraining_02");
		boxer.animation.CrossFade("weighttraining_01");
	}

	void OnDestroy() {
		SoundManager.GetInstance().StopEffect("fx_breath");
	}

	public override void Update() {
		base.Update();

		UpdateProgress();
		UpdateAnimation();
	}

	private void UpdateAnimation() {
		// The flag is set in UpdateProgress and Check; weighttraining_02 is shown while the bar is
		// low.
		if (cannot) {
			boxer.animation.CrossFade("weighttraining_02");
		} else {
			boxer.animation.CrossFade("weighttraining_01");
		}
	}

	private void UpdateProgress() {
		squatProgress.fillAmount = quickTap.Progress;
		targetProgressUI.relativeOffset.y = targetProgress;

		// A fill below 30% counts as unable to lift. This threshold is separate from the good and
		// perfect percentages used in Check.
		if (quickTap.Progress >= 0.3) {
			cannot = false;
		} else {
			cannot = true;
		}
	}

	public override void Init() {
		base.Init();

		totalTime = GlobalHelper.DSTime;

		quickTap.Init();

		// The QuickTap events named here are cleared before the handlers below are added.
		Jalrinor.Cs.Delegates.DelegateHelper.RemoveEvent<QuickTap>(quickTap, "onFullScore");
		Jalrinor.Cs.Delegates.DelegateHelper.RemoveEvent<QuickTap>(quickTap, "onEmptyScore");

		quickTap.targetScore = GlobalHelper.DSBarMax;
		quickTap.increaseScoreStep = GlobalHelper.DSTapInc;
		quickTap.decreaseScoreStep = GlobalHelper.DSBarDecPerSec;
		// With a step of 1 s, DSBarDecPerSec acts as the drain applied per second.
		quickTap.decreaseTimeStep = 1f;

		quickTap.onFullScore += OnFullScore;
		quickTap.onEmptyScore += OnEmptyScore;
	}

	public override bool NeedUpdate() {
		return base.NeedUpdate();
	}

	public override void UpdateExercise() {
		base.UpdateExercise();

		// The line speed is (DSLineIncPerSecMin + elapsed × DSLineVIncPerSec), capped at
		// DSLineIncPerSecMax, in bar units, then divided by DSBarMax to become a fraction per
		// second. For example, min 10, increase 1, 5 s elapsed, max 30 and bar 100 give min(15,
		// 30) / 100 = 0.15 of the bar per second.
		targetProgress += Time.deltaTime * Mathf.Min(GlobalHelper.DSLineIncPerSecMin + timer.totalTime * GlobalHelper.DSLineVIncPerSec, GlobalHelper.DSLineIncPerSecMax) / GlobalHelper.DSBarMax;

		if (targetProgress >= 1f) {
			Check();
		}
	}

	/// <summary>
	/// Perfect is tested first, so a fill above both thresholds scores Perfect. Below the good
	/// percentage the state stays NotGood with zero upgrade, and the boxer is marked as struggling.
	/// </summary>
	private void Check() {
		float upgrade = 0f;
		ReactionResult.State state = ReactionResult.State.NotGood;

		if (quickTap.Progress >= GlobalHelper.DSPerfectPercent) {
			state = ReactionResult.State.Perfect;
			upgrade = GlobalHelper.DSPerfectGridInc;
		} else if (quickTap.Progress >= GlobalHelper.DSGoodPercent) {
			state = ReactionResult.State.Good;
			upgrade = GlobalHelper.DSGoodGridInc;
		} else {
			cannot = true;
		}

		ReactionResult reactionResult = new ReactionResult();
		reactionResult.state = state;
		reactionResult.upgrade = upgrade;

		Jalrinor.Events.EventManager.GetInstance().Post(reactionResult);

		// Resetting the line starts a new climb from the bottom, and QuickTap's targetScore is set
		// to 0.
		targetProgress = 0f;
		quickTap.targetScore = 0f;
	}

	public override void StartExercise() {
		base.StartExercise();

		quickTap.enabled = true;

		StartTap();
	}

	public override void FinishExercise() {
		base.FinishExercise();

		boxer.animation.CrossFade("weighttraining_02");
		SoundManager.GetInstance().StopEffect("fx_breath");
	}

	public void StartTap() {
		quickTap.StartTap();
	}

	public void StopTap() {
		quickTap.StopTap();
	}

	void OnTap(TapGesture gesture) {
		quickTap.OnTap();
	}

	/// <summary>
	/// A full bar is graded at once; after Check has set targetScore to 0, it is set to QuickTap's
	/// initScore.
	/// </summary>
	void OnFullScore() {
		Check();

		quickTap.targetScore = quickTap.initScore;
	}

	void OnEmptyScore() {}

	/// <summary>
	/// Stopping the tap ends input when time runs out, which prevents any further grading through
	/// OnFullScore.
	/// </summary>
	public override void OnTimeUp() {
		base.OnTimeUp();

		quickTap.StopTap();
	}
}
