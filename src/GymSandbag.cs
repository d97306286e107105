/*
 * Runs a reaction drill in which randomly generated punch prompts wait in a FIFO queue and are
 * shown one at a time, each with its own countdown. Init must run first, because it creates the
 * queue. Each Update may enqueue a new prompt and then hands control to the base exercise.
 * UpdateExercise moves to the next queued prompt once the current one has ended, swaps the
 * matching cue object into view and slides it toward a fixed anchor. JudgeReaction grades the
 * player's input against the current prompt by how little of its countdown is left.
 */
using UnityEngine;
using System.Collections;
using Jalrinor.Components;

public class GymSandbag : GymExercise {

	/// <summary>
	/// One prompt: the punch the player must throw, where it appears on screen and how long it
	/// stays up.
	/// </summary>
	public class SandbagItem : ExerciseItem {

		public enum State { Waiting, Running, Done, Success, Failed }

		public SandbagReaction reaction;
		/// <summary>
		/// Set to Success or Failed by JudgeReaction and to Done by UpdateExercise when the
		/// countdown runs out; any of these three makes UpdateExercise move on to the next prompt.
		/// </summary>
		public State state;

		public Vector2 anchor;
		public Vector2 offset;

		/// <summary>
		/// Counts down in seconds from 2. It sets both the grading window and the cue's distance
		/// from its anchor.
		/// </summary>
		public float time = 2f;

		/// <summary>
		/// Builds a Waiting prompt with an evenly chosen reaction, an anchor with each axis in
		/// [0,1], and an offset of length 0.1 in a random direction.
		/// </summary>
		public static SandbagItem RandomExercise() {
			SandbagItem item = new SandbagItem();
			item.state = State.Waiting;

			System.Array values = System.Enum.GetValues(typeof(SandbagReaction));
			// The integer overload of Random.Range excludes its upper bound, so the index always
			// falls inside the enum's values.
			SandbagReaction reaction = (SandbagReaction) (int) values.GetValue(Random.Range(0, values.Length));

			item.reaction = reaction;
			item.anchor = new Vector2(Random.value, Random.value);
			// Each component is in [0,1] and gets its own random sign, so the direction can point
			// into any quadrant.
			item.offset = new Vector2(Random.value * (Random.value <= 0.5 ? 1 : -1), Random.value * (Random.value <= 0.5 ? 1 : -1));
			// Normalizing and then scaling gives every offset the same length of 0.1 whatever the
			// raw components were.
			item.offset = item.offset.normalized * 0.1f;

			return item;
		}
	}

	public UnityEngine.GameObject reflexItemBg;
	public UnityEngine.GameObject reflexItemView;

	public UnityEngine.GameObject reflexItem;
	public UnityEngine.GameObject reflexItemLeft;
	public UnityEngine.GameObject reflexItemRight;
	public UnityEngine.GameObject reflexItemUp;

	private SandbagItem currentItem;
	/// <summary>
	/// Holds the prompts that have been generated but not yet shown, in the order they were made.
	/// </summary>
	private System.Collections.Queue exerciseItems;

	public float generateStep = 2f;

	/// <summary>
	/// Generation comes before base.Update, so a prompt added on this frame is already queued if
	/// the base update goes on to call UpdateExercise.
	/// </summary>
	public override void Update() {
		if (NeedGenerate()) {
			GenerateExercise();
		}

		base.Update();
	}

	public override void Init() {
		base.Init();

		exerciseItems = new System.Collections.Queue();
	}

	public override bool NeedGenerate() {
		return base.NeedGenerate();
	}

	public override void GenerateExercise() {
		exerciseItems.Enqueue(SandbagItem.RandomExercise());
	}

	public override bool NeedJudge() {
		return base.NeedJudge();
	}

	/// <summary>
	/// The grade depends on the remaining time, not the elapsed time. For example, answering 1.7 s
	/// into a 2 s prompt leaves 0.3, which is Good with an upgrade of 0.25, while leaving 0.2 or
	/// less is Perfect. A wrong punch is a Miss and marks the prompt Failed.
	/// </summary>
	public override void JudgeReaction(PlayerReaction playerReaction) {
		ReactionResult reactionResult = new ReactionResult();

		if (playerReaction.reaction == currentItem.reaction) {
			if (currentItem.time <= 0.2f) {
				reactionResult.state = ReactionResult.State.Perfect;
				reactionResult.upgrade = 0.5f;
			} else if (currentItem.time <= 0.5f) {
				reactionResult.state = ReactionResult.State.Good;
				reactionResult.upgrade = 0.25f;
			} else {
				reactionResult.state = ReactionResult.State.NotGood;
			}

			currentItem.state = SandbagItem.State.Success;
		} else {
			reactionResult.state = ReactionResult.State.Miss;
			currentItem.state = SandbagItem.State.Failed;
		}

		Jalrinor.Events.EventManager.GetInstance().Post(reactionResult);
	}

	public override void UpdateExercise() {
		bool needNewExercise = false;

		if (currentItem != null) {
			switch (currentItem.state) {
				case SandbagItem.State.Waiting :
				case SandbagItem.State.Running :
				break;
				case SandbagItem.State.Done :
				case SandbagItem.State.Success :
				case SandbagItem.State.Failed :
					needNewExercise = true;
				break;
			}
		} else {
			needNewExercise = true;
		}

		if (needNewExercise) {
			// Queue.Dequeue throws when the queue is empty, so an item must already be queued
			// whenever a new prompt is needed.
			currentItem = exerciseItems.Dequeue() as SandbagItem;

			UISprite sprite = Jalrinor.Components.ComponentHelper.GetChild<UISprite>(reflexItemBg, "frame01");

			// Hooks use the side-specific cue, jabs on both sides share reflexItem and uppercuts
			// share the up cue. The frame is red for left punches and blue for right ones.
			switch (currentItem.reaction) {
				case SandbagReaction.leftHook :
					reflexItemView = reflexItemLeft;
					reflexItem.SetActiveRecursively(false);
					reflexItemLeft.SetActiveRecursively(true);
					reflexItemRight.SetActiveRecursively(false);
					reflexItemUp.SetActiveRecursively(false);
					sprite.color = new Color(1, 0, 0);
				break;
				case SandbagReaction.leftJab :
					reflexItemView = reflexItem;
					reflexItem.SetActiveRecursively(true);
					reflexItemLeft.SetActiveRecursively(false);
					reflexItemRight.SetActiveRecursively(false);
					reflexItemUp.SetActiveRecursively(false);
					sprite.color = new Color(1, 0, 0);
				break;
				case SandbagReaction.leftUppercut :
					reflexItemView = reflexItemUp;
					reflexItem.SetActiveRecursively(false);
					reflexItemLeft.SetActiveRecursively(false);
					reflexItemRight.SetActiveRecursively(false);
					reflexItemUp.SetActiveRecursively(true);
					sprite.color = new Color(1, 0, 0);
				break;
				case SandbagReaction.rightHook :
					reflexItemView = reflexItemRight;
					reflexItem.SetActiveRecursively(false);
					reflexItemLeft.SetActiveRecursively(false);
					reflexItemRight.SetActiveRecursively(true);
					reflexItemUp.SetActiveRecursively(false);
					sprite.color = new Color(0, 0, 1);
				break;
				case SandbagReaction.rightJab :
					reflexItemView = reflexItem;
					reflexItem.SetActiveRecursively(true);
					reflexItemLeft.SetActiveRecursively(false);
					reflexItemRight.SetActiveRecursively(false);
					reflexItemUp.SetActiveRecursively(false);
					sprite.color = new Color(0, 0, 1);
				break;
				case SandbagReaction.rightUppercut :
					reflexItemView = reflexItemUp;
					reflexItem.SetActiveRecursively(false);
					reflexItemLeft.SetActiveRecursively(false);
					reflexItemRight.SetActiveRecursively(false);
					reflexItemUp.SetActiveRecursively(true);
					sprite.color = new Color(0, 0, 1);
				break;
			}
		}

		// The last subtraction can take time a little below zero; Done is only set on the
		// following frame.
		if (currentItem.time > 0) {
			currentItem.time -= Time.deltaTime;
		} else {
			currentItem.state = SandbagItem.State.Done;
		}

		UIAnchor uiAnchorBg = Jalrinor.Components.ComponentHelper.Get<UIAnchor>(reflexItemBg);
		uiAnchorBg.relativeOffset = currentItem.anchor;

		UIAnchor uiAnchorView = Jalrinor.Components.ComponentHelper.Get<UIAnchor>(reflexItemView);
		// The background stays on the anchor while the cue starts 0.1 × 2 = 0.2 away from it and
		// closes in linearly, reaching the anchor as time reaches zero.
		uiAnchorView.relativeOffset = currentItem.anchor + currentItem.offset * currentItem.time;
	}

}
