/*
 * Runs a timed reflex-bag drill: left and right markers drop down a UI panel, and a matching press
 * scores better the nearer it comes to the marker's end time. Init takes the drill length from
 * GlobalHelper.RBTime and builds every item up front with start and end times. UpdateExercise
 * places the markers from the shared timer each frame. JudgeReaction grades each press against the
 * first unfinished item, playing the bag animation and sound on a match.
 */
using UnityEngine;
using System.Collections.Generic;

public class GymNewReflexbag : GymExercise
{
	public UIPanel panel;
	
	private int itemCount = 30;
	private int itemOffset = 3;
	
	private float progressStep = 0.5f;
	private float itemGap = 0.5f;
	private float itemDrop = 0.8f;
	
	private List<ReflexItem> exerciseItems;
	public float progress = 0;
	
	public override void Update()
	{
		base.Update();
	}
	
	public override void Init()
	{
		base.Init();
		totalTime = GlobalHelper.RBTime;
		if(NeedGenerate())
		{
			GenerateExercise();
		}
	}
	
	/// <summary>
	/// First item in list order whose endTime is still ahead of timer.totalTime; null once all have
	/// ended.
	/// </summary>
	private ReflexItem CurrentItem
	{
		get
		{
			for(int i=0; i < exerciseItems.Count; i++)
			{
				if(exerciseItems[i].endTime > timer.totalTime)
				{
					return exerciseItems[i];
				}
			}
			
			return null;
		}
	}
	
	/// <summary>
	/// Seconds left for the item CurrentItem picks, found by the same scan; 100 when none is left.
	/// </summary>
	private float CurrentItemTime
	{
		get
		{
			for(int i=0; i < exerciseItems.Count; i++)
			{
				if(exerciseItems[i].endTime > timer.totalTime)
				{
					return exerciseItems[i].endTime - timer.totalTime;
				}
			}
			
			return 100f;
		}
	}
	
	public class ReflexItem : ExerciseItem
	{
		public ReflexReaction reaction;
		public GameObject uiItem;
		public float startTime;
		public float endTime;
		public bool judged = false;
		
		public static ReflexItem RandomExercise()
		{
			ReflexItem item = new ReflexItem();
			System.Array reactions = System.Enum.GetValues(typeof(ReflexReaction));
			ReflexReaction reaction =  (ReflexReaction)reactions.GetValue(Random.Range(0, reactions.Length));
			item.reaction = reaction;
			
			item.uiItem = Jalrinor.Res.ResManager.Instantiate<GameObject>("Prefabs/UI/strikingpointpanel02");
			
			return item;
		}
	}
	
	public override bool NeedGenerate()
	{
		return base.NeedGenerate();
	}
	
	public override void GenerateExercise()
	{
		exerciseItems = new List<ReflexItem>();
		float time = 0;
		int index = 0;
		// The test uses the previous item's start time, so the last item added can start after
		// totalTime.
		while(time <= (float)totalTime)
		{
			ReflexItem item = ReflexItem.RandomExercise();
			
			item.uiItem.transform.parent = panel.transform;
			item.uiItem.GetComponent<UIAnchor>().container = panel.gameObject;
			item.uiItem.GetComponent<UIAnchor>().relativeOffset.y = 1.5f;
			Vector3 vec = item.uiItem.transform.localPosition;
			vec.z = 0;
			item.uiItem.transform.localPosition = vec;
			
			// Item 0 starts at 0; each later gap is max(RBMaxInterval − RBTimeDecay × items
			// already placed, RBMinInterval) times a random factor in 1 ± RBRandCoef, e.g. 2, 0.1
			// and 1 give the eleventh item a base gap of 1.
			if(index == 0)
			{
				//first time set to 0sec
				time = 0;
			}
			else
			{
				//then add next
				time += (Random.Range(1-GlobalHelper.RBRandCoef,1+GlobalHelper.RBRandCoef) * Mathf.Max(GlobalHelper.RBMaxInterval - GlobalHelper.RBTimeDecay*exerciseItems.Count,GlobalHelper.RBMinInterval));
			}
			
			// Speed at spawn is RBV0 plus RBVInc per second of start time, capped at RBVmax, and
			// grows by RBVInc per second during the fall; endTime is when itemDrop (0.8) has been
			// covered.
			item.startTime = time;
			
			//计算结束时间
			float v0 = Mathf.Min(GlobalHelper.RBV0 + item.startTime * GlobalHelper.RBVInc,GlobalHelper.RBVmax);
			
			if(v0 == GlobalHelper.RBVmax)
			{
				item.endTime = item.startTime + itemDrop / v0;
			}
			else
			{
				// t1 is the time to reach RBVmax and s1 the distance covered meanwhile; e.g. v0
				// 0.4, RBVInc 0.2 and RBVmax 1 give t1 3 and s1 2.1, more than 0.8.
				float t1 = (GlobalHelper.RBVmax - v0) / GlobalHelper.RBVInc;
				
				float s1 = v0 * t1 + GlobalHelper.RBVInc*Mathf.Pow(t1,2)/2.0f;
				
				if(s1 > itemDrop)
				{
					// The drop ends while still accelerating: solving 0.8 = v0·t + RBVInc·t²/2
					// gives (√0.48 − 0.4)/0.2 ≈ 1.46 s for the numbers above.
					item.endTime = item.startTime + (Mathf.Pow(Mathf.Pow(v0,2) + 2.0f*itemDrop*GlobalHelper.RBVInc,0.5f) / GlobalHelper.RBVInc - v0/GlobalHelper.RBVInc);
				}
				else if(s1 == itemDrop)
				{
					item.endTime = item.startTime + t1;
				}
				else
				{
					// Top speed is reached first, and the remaining itemDrop − s1 is covered at
					// RBVmax.
					item.endTime = item.startTime + t1 + (itemDrop-s1)/GlobalHelper.RBVmax;
				}
			}
			
			exerciseItems.Add(item);
			index ++;
		}
	}
		
	public override bool NeedJudge()
	{
		return base.NeedJudge();
	}
	
	
	public override void JudgeReaction(PlayerReaction playerReaction)
	{
		ReactionResult reactionResult = new ReactionResult();
		
		ReflexItem currentItem = CurrentItem;
		
		if( currentItem != null)
		{
			float currentItemTime = CurrentItemTime;
			if(playerReaction.reflexReaction == currentItem.reaction && !currentItem.judged)
			{
				// Perfect is tested first, so a press inside both windows rates Perfect; NotGood
				// gets no upgrade set here.
				if(currentItemTime <= GlobalHelper.RBPerfectTime)
				{
					reactionResult.state = ReactionResult.State.Perfect;
					reactionResult.upgrade = GlobalHelper.RBPerfectGridInc;
					ShowFlash(currentItem);
				}
				else if(currentItemTime <= GlobalHelper.RBGoodTime)
				{
					reactionResult.state = ReactionResult.State.Good;
					reactionResult.upgrade = GlobalHelper.RBGoodGridInc;
					ShowFlash(currentItem);
				}
				else
				{
					reactionResult.state = ReactionResult.State.NotGood;
				}
				
				GameObject speedball = GameObjectPool.GetInstance().Find("speedball_01");
				speedball.animation.Play("speedball_01");
				
				SoundManager.GetInstance().PlayEffect("fx_reflex_bag");
				
				// The lock uses RBGoodTime, so the good rating and the lock use the same window.
				if(currentItemTime <= GlobalHelper.RBGoodTime)
				{
					currentItem.judged = true;
				}
				
				Jalrinor.Events.EventManager.GetInstance().Post<ReactionResult>(reactionResult);
			}
			else
			{
				// A wrong reaction on an open item posts Miss; presses on an already judged item
				// also land here but post nothing, so a scored marker cannot be scored or missed
				// again.
				reactionResult.state = ReactionResult.State.Miss;
				if(!currentItem.judged)
					Jalrinor.Events.EventManager.GetInstance().Post<ReactionResult>(reactionResult);
				
			}
		}
	}
	
	private void ShowFlash(ReflexItem currentItem)
	{
		// Shows the marker's "perfect" child in white and fades flash01 when the reaction name
		// contains "left", flash02 otherwise; a delayed handler disables that sprite after 0.3 s.
		GameObject currentItemPerfect = currentItem.uiItem.transform.Find("perfect").gameObject;
		currentItemPerfect.GetComponent<UISprite>().enabled = true;
		currentItemPerfect.GetComponent<UISprite>().color = Color.white;
		
		if(currentItem.reaction.ToString().Contains("left"))
		{
			GameObjectPool.GetInstance().FindComponent<UISprite>("flash01").enabled = true;
			TweenAlpha tweenAlpha = GameObjectPool.GetInstance().FindComponent<TweenAlpha>("flash01");
			tweenAlpha.ResetToBeginning();
			tweenAlpha.style = UITweener.Style.Once;
			tweenAlpha.duration = 0.3f;
			tweenAlpha.from = 1;
			tweenAlpha.to = 0;
			UITweener.Begin<TweenAlpha>(tweenAlpha.gameObject,0.5f);
			Handler.GetInstance().HandleDelay((message)=>{
				GameObjectPool.GetInstance().FindComponent<UISprite>("flash01").enabled = false;
			},0.3f);
		}
		else
		{
			GameObjectPool.GetInstance().FindComponent<UISprite>("flash02").enabled = true;
			TweenAlpha tweenAlpha = GameObjectPool.GetInstance().FindComponent<TweenAlpha>("flash02");
			tweenAlpha.ResetToBeginning();
			tweenAlpha.style = UITweener.Style.Once;
			tweenAlpha.duration = 0.3f;
			tweenAlpha.from = 1;
			tweenAlpha.to = 0;
			UITweener.Begin<TweenAlpha>(tweenAlpha.gameObject,0.5f);
			
			Handler.GetInstance().HandleDelay((message)=>{
				GameObjectPool.GetInstance().FindComponent<UISprite>("flash02").enabled = false;
			},0.3f);
		}
	}
	
	public override void UpdateExercise()
	{
		progress += Time.deltaTime * progressStep;
		
		float minItemProgress = progress - itemOffset;
		
		for(int i=0; i < exerciseItems.Count; i++)
		{
			ReflexItem item = exerciseItems[i];
			// x is 0.25 for reactions whose name contains "left", otherwise 0.75.
			float ry = item.reaction.ToString().Contains("left")?0.25f:0.75f;
			UIAnchor anchor = item.uiItem.GetComponent<UIAnchor>();
			if(item.startTime <= timer.totalTime)
			{
				// y runs linearly from 1 at startTime to 1 − itemDrop = 0.2 at endTime, e.g. 0.6
				// halfway, and keeps dropping after endTime; items not yet started wait at y 1.5.
				anchor.relativeOffset = new Vector2(ry,itemDrop * (item.endTime - timer.totalTime)/(item.endTime - item.startTime) + 1 - itemDrop);
			}
			else
			{
				anchor.relativeOffset = new Vector2(ry,1.5f);
			}
		}
	}
}
