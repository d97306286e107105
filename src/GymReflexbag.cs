/*
 * Runs a reflex-bag drill that shows one target at a time from a queue. Update generates an item
 * whenever NeedGenerate allows, before base.Update. UpdateExercise swaps in the next queued item
 * once the current one is done, succeeded or failed, counts its time down from 2 seconds and
 * positions two anchored views. JudgeReaction grades a press against that item. Init must run
 * first, since it creates the queue.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GymReflexbag : GymExercise
{
	public class ReflexItem:ExerciseItem
	{
		public enum State
		{
			Waiting,
			Running,
			Done,
			Success,
			Failed,
		}
		
		public ReflexReaction reaction;
		public State state;
		public Vector2 anchor;
		public Vector2 offset;
		public float time = 2.0f;
		
		public static ReflexItem RandomExercise()
		{
			ReflexItem item = new ReflexItem();
			item.state = ReflexItem.State.Waiting;
			System.Array reactions = System.Enum.GetValues(typeof(ReflexReaction));
			ReflexReaction reaction =  (ReflexReaction)reactions.GetValue(Random.Range(0, reactions.Length));
			item.reaction = reaction;
			
			// The target anchor is random in the unit square; offset is a random direction scaled
			// to length 0.1.
			item.anchor = new Vector2(Random.value,Random.value);
			item.offset = new Vector2(Random.value * (Random.value <= 0.5?1.0f:-1.0f),Random.value * (Random.value <= 0.5?1.0f:-1.0f));
			item.offset = item.offset.normalized * 0.1f;
			return item ;
		}
	}
	
	public GameObject reflexItemBg;
	public GameObject reflexItemView;
	public float generateStep = 2;
	
	private System.Collections.Queue exerciseItems;
	private ReflexItem currentItem;
	
	void Awake()
	{
		reflexItemBg.SetActiveRecursively(true);
		reflexItemView.SetActiveRecursively(true);
	}
	
	public override void Update()
	{
		if(NeedGenerate())
		{
			GenerateExercise();
		}
		
		base.Update();
	}
	
	public override void Init()
	{
		base.Init();
		exerciseItems = new System.Collections.Queue();
	}
	
	public override bool NeedGenerate()
	{
		return base.NeedGenerate();
	}
	
	public override void GenerateExercise()
	{
		exerciseItems.Enqueue(ReflexItem.RandomExercise());
	}
	
	public override bool NeedJudge()
	{
		return base.NeedJudge();
	}
	
	public override void JudgeReaction(PlayerReaction playerReaction)
	{
		ReactionResult reactionResult = new ReactionResult();
		
		// Grades by countdown left: 0.2 s or less is Perfect (upgrade 0.5), 0.5 s or less Good
		// (0.25), otherwise NotGood. A match marks Success and a mismatch Failed, so the next
		// frame moves on either way; a result is always posted.
		if(playerReaction.reflexReaction == currentItem.reaction)
		{
			if(currentItem.time <= 0.2)
			{
				reactionResult.state = ReactionResult.State.Perfect;
				reactionResult.upgrade = 0.5f;
				
			}
			else if(currentItem.time <= 0.5)
			{
				reactionResult.state = ReactionResult.State.Good;
				reactionResult.upgrade = 0.25f;
			}
			else
			{
				reactionResult.state = ReactionResult.State.NotGood;
			}
			
			currentItem.state = ReflexItem.State.Success;
			
			SoundManager.GetInstance().PlayEffect("fx_reflex_bag");
		}
		else
		{
			reactionResult.state = ReactionResult.State.Miss;
			currentItem.state = ReflexItem.State.Failed;
		}
		
		Jalrinor.Events.EventManager.GetInstance().Post<ReactionResult>(reactionResult);
	}
	
	public override void UpdateExercise()
	{
		bool nextNeeded = false;
		
		// No item yet, or one in Done, Success or Failed, takes the next from the queue.
		if(currentItem != null)
		{
			switch(currentItem.state)
			{
			case ReflexItem.State.Waiting:
			case ReflexItem.State.Running:
				break;
			case ReflexItem.State.Done:
			case ReflexItem.State.Success:
			case ReflexItem.State.Failed:
				nextNeeded = true;
				break;
			}
		}
		else
		{
			nextNeeded = true;
		}
		
		if(nextNeeded)
		{
			currentItem = exerciseItems.Dequeue() as ReflexItem;
		}
		
		// Once the countdown reaches zero the item becomes Done and is replaced next frame.
		if(currentItem.time > 0)
		{
			currentItem.time -= Time.deltaTime;
		}
		else
		{
			currentItem.state = ReflexItem.State.Done;
		}
		
		UIAnchor anchor = Jalrinor.Components.ComponentHelper.Get<UIAnchor>(reflexItemBg);
		
		anchor.relativeOffset = currentItem.anchor;
		
		UIAnchor reflexItemAnchor = Jalrinor.Components.ComponentHelper.Get<UIAnchor>(reflexItemView);
		
		// The view sits offset × time from the background, closing in: 0.2 away at 2 s, touching
		// at 0.
		reflexItemAnchor.relativeOffset = currentItem.anchor + currentItem.offset*currentItem.time;
		
		UISprite bgFrame = Jalrinor.Components.ComponentHelper.GetChild<UISprite>(reflexItemBg,"frame01");
		// Red frame for the left reaction, blue for the right; other values keep the last color.
		switch(currentItem.reaction)
		{
		case ReflexReaction.speedball_left_01:
			bgFrame.color = new Color(1,0,0);
			break;
		case ReflexReaction.speedball_right_01:
			bgFrame.color = new Color(0,0,1);
			break;
		}
	}
}
