/*
 * Runs a timed punching-bag drill: jab, hook and uppercut markers drop down a UI panel, and a
 * press of the matching punch is graded by how close it comes to the marker's end time. Init takes
 * the length from GlobalHelper.HBTime and builds all items up front. UpdateExercise places them
 * from the shared timer every frame. JudgeReaction posts a ReactionResult for the first unfinished
 * item, whose judged flag stops it scoring twice.
 */
using UnityEngine;
using System.Collections.Generic;

public class GymNewSandbag : GymExercise
{
	public UIPanel panel;
	
	private int itemCount = 30;
	private int itemOffset = 3;
	
	private float progressStep = 0.5f;
	private float itemGap = 0.5f;
	private float itemGapOffset = 0.2f;
	private float itemDrop = 0.8f;
	
	[System.Serializable]
	public class SandbagItem : ExerciseItem
	{
		public SandbagReaction reaction;
		public GameObject uiItem;
		public float startTime;
		public float endTime;
		public bool judged = false;
		
		public static SandbagItem RandomExercise()
		{
			SandbagItem item = new SandbagItem();
			System.Array reactions = System.Enum.GetValues(typeof(SandbagReaction));
			SandbagReaction reaction =  (SandbagReaction)reactions.GetValue(Random.Range(0, reactions.Length));
			item.reaction = reaction;
			
			// Both jabs share one prefab and both uppercuts another, while each hook has its own;
			// any other value would leave uiItem null.
			switch(reaction)
			{
			case SandbagReaction.leftJab:
			case SandbagReaction.rightJab:
				item.uiItem = Jalrinor.Res.ResManager.Instantiate<GameObject>("Prefabs/UI/strikingpointpanel02");
				break;
			case SandbagReaction.leftHook:
				item.uiItem = Jalrinor.Res.ResManager.Instantiate<GameObject>("Prefabs/UI/strikingpointpanel04");
				break;
			case SandbagReaction.rightHook:
				item.uiItem = Jalrinor.Res.ResManager.Instantiate<GameObject>("Prefabs/UI/strikingpointpanel03");
				break;
			case SandbagReaction.leftUppercut:
			case SandbagReaction.rightUppercut:
				item.uiItem = Jalrinor.Res.ResManager.Instantiate<GameObject>("Prefabs/UI/strikingpointpanel05");
				break;
			}
			
			return item;
		}
	}
	
	public List<SandbagItem> exerciseItems;
	public float progress = 0;
	
	public override void Update()
	{
		base.Update();
	}
	
	public override void Init()
	{
		base.Init();
		totalTime = GlobalHelper.HBTime;
		if(NeedGenerate())
		{
			GenerateExercise();
		}
	}
	
	/// <summary>
	/// First item in list order whose endTime is still ahead of the timer; null after the last one
	/// ends. CurrentItemTime repeats this scan and returns 100 when nothing is left.
	/// </summary>
	private SandbagItem CurrentItem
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
	
	public override bool NeedGenerate()
	{
		return base.NeedGenerate();
	}
	
	public override void GenerateExercise()
	{
		exerciseItems = new List<SandbagItem>();
		float time = 0;
		int index = 0;
		while(time <= (float)totalTime)
		{
			SandbagItem item = SandbagItem.RandomExercise();
			
			// Each marker is parented and anchored to the panel at relative y 1.5, where it waits
			// until its start, with local z 0.
			item.uiItem.transform.parent = panel.transform;
			item.uiItem.GetComponent<UIAnchor>().container = panel.gameObject;
			item.uiItem.GetComponent<UIAnchor>().relativeOffset.y = 1.5f;
			Vector3 vec = item.uiItem.transform.localPosition;
			vec.z = 0;
			item.uiItem.transform.localPosition = vec;
			
			// Item 0 starts at 0. Later gaps shrink by HBTimeDecay per item already placed, down
			// to HBMinInterval, then are scaled by a random factor in 1 ± HBRandCoef; e.g. 1.5,
			// 0.05 and 0.6 give a base of 1.0 for the eleventh item.
			if(index == 0)
			{
				//first time set to 0sec
				time = 0;
			}
			else
			{
				time += (Random.Range(1-GlobalHelper.HBRandCoef,1+GlobalHelper.HBRandCoef) * Mathf.Max(GlobalHelper.HBMaxInterval - GlobalHelper.HBTimeDecay*exerciseItems.Count,GlobalHelper.HBMinInterval));
			}
			
			// The marker falls itemDrop (0.8) from a start speed that rises with startTime,
			// accelerating by HBVInc up to HBVmax; endTime is when the drop is done.
			item.startTime = time;
			
			
			//计算结束时间
			float v0 = Mathf.Min(GlobalHelper.HBV0 + item.startTime * GlobalHelper.HBVInc,GlobalHelper.HBVmax);
			
			// Already capped: distance over speed, e.g. 0.8 / 2 = 0.4 s.
			if(v0 == GlobalHelper.HBVmax)
			{
				item.endTime = item.startTime + itemDrop / v0;
			}
			else
			{
				float t1 = (GlobalHelper.HBVmax - v0) / GlobalHelper.HBVInc;
				
				float s1 = v0 * t1 + GlobalHelper.HBVInc*Mathf.Pow(t1,2)/2.0f;
				
				if(s1 > itemDrop)
				{
					// The drop ends during acceleration: this is the positive root of 0.8 = v0·t +
					// HBVInc·t²/2.
					item.endTime = item.startTime + (Mathf.Pow(Mathf.Pow(v0,2) + 2.0f*itemDrop*GlobalHelper.HBVInc,0.5f) / GlobalHelper.HBVInc - v0/GlobalHelper.HBVInc);
				}
				else if(s1 == itemDrop)
				{
					item.endTime = item.startTime + t1;
				}
				else
				{
					// The drop outlasts acceleration: t1 plus the rest at HBVmax; e.g. v0 0.9,
					// HBVInc 1 and HBVmax 1 give t1 0.1, s1 0.095 and an end 0.805 s after start.
					item.endTime = item.startTime + t1 + (itemDrop-s1)/GlobalHelper.HBVmax;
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
		
		SandbagItem currentItem = CurrentItem;
		
		if( currentItem != null)
		{
			float currentItemTime = CurrentItemTime;
			Dev.Log.D(currentItemTime);
			if(playerReaction.reaction == currentItem.reaction && !currentItem.judged)
			{
				// Seconds left up to HBPerfectTime rate Perfect, up to HBGoodTime Good; a press
				// with more time left is NotGood, with no upgrade set here.
				if(currentItemTime <= GlobalHelper.HBPerfectTime)
				{
					reactionResult.state = ReactionResult.State.Perfect;
					reactionResult.upgrade = GlobalHelper.HBPerfectGridInc;
					ShowFlash(currentItem);
				}
				else if(currentItemTime <= GlobalHelper.HBGoodTime)
				{
					reactionResult.state = ReactionResult.State.Good;
					reactionResult.upgrade = GlobalHelper.HBGoodGridInc;
					ShowFlash(currentItem);
				}
				else
				{
					reactionResult.state = ReactionResult.State.NotGood;
				}
				
				// Only Perfect or Good locks the item, so after a NotGood the player can try it
				// again.
				if(currentItemTime <= GlobalHelper.HBGoodTime)
				{
					currentItem.judged = true;
				}
				Jalrinor.Events.EventManager.GetInstance().Post<ReactionResult>(reactionResult);
			}
			else
			{
				// A wrong punch on an open item posts Miss; any press on a locked item ends here
				// too and posts nothing.
				reactionResult.state = ReactionResult.State.Miss;
				if(!currentItem.judged)
					Jalrinor.Events.EventManager.GetInstance().Post<ReactionResult>(reactionResult);
				
			}
		}
	}
	
	private void ShowFlash(SandbagItem currentItem)
	{
		// Lights the marker's "perfect" child and fades flash01 (reaction name contains "left", so
		// every punch on that side) or flash02, hiding the flash sprite again after 0.3 s.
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
			}, 0.3f);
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
		for(int i=0; i < exerciseItems.Count; i++)
		{
			SandbagItem item = exerciseItems[i];
			
			// Left-hand punches sit at x 0.25, the rest at 0.75.
			float ry = item.reaction.ToString().Contains("left")?0.25f:0.75f;
			
			UIAnchor anchor = item.uiItem.GetComponent<UIAnchor>();
			if(item.startTime <= timer.totalTime)
			{
				// Started markers slide linearly from y 1 at startTime to 0.2 at endTime, e.g. 0.4
				// three quarters through, and keep going lower afterwards.
				anchor.relativeOffset = new Vector2(ry,itemDrop * (item.endTime - timer.totalTime)/(item.endTime - item.startTime) + 1 - itemDrop);
			}
			else
			{
				anchor.relativeOffset = new Vector2(ry,1.5f);
			}	
		}
	}
}
