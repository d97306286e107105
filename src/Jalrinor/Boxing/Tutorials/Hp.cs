/*
 * Shows a tap-to-continue explanation of the "healthprogress01" bar. OnStart centres the text,
 * runs a PlayingFight command, posts ClinchUnready and resets both player info panels. It then
 * moves the "tutorial_frame" highlight onto the bar. A TapRecognizer is added only after a delay,
 * and OnTap ends the step on any tap. OnEnd stops the frame tweens, hides the text and removes the
 * recognizer if one was added.
 */
using Jalrinor.Events;
using Jalrinor.UI;
using Jalrinor.Cs;
using static Jalrinor.Boxing.Utils.Res;
using Jalrinor.Components;
using UnityEngine;

namespace Jalrinor.Boxing.Tutorials
{
	public class Hp : BoxingTutorial
	{
		TweenAnchor tweenAnchor;
		TweenStretch tweenStretch;
		
		/// <summary>
		/// This stays null until the delayed callback in OnStart runs.
		/// </summary>
		TapRecognizer tr;
		
		public override void OnStart()
		{
			InitPlaying();

			goPool.Find("tutorial_text").SetActiveRecursively(true);
			goPool.FindComponent<UILabel>("tutorial_text").enabled = true;

			goPool.Find("tutorial_continue").SetActiveRecursively(true);
			
			goPool.FindComponent<UILabel>("tutorial_text").text = Str.Tutorials.HP;
			goPool.FindComponent<UILabel>("tutorial_continue").text = Str.Tutorials.CONTINUE;
			
			// An offset of 0.5 centres the frame, where the input steps use 0.85.
			goPool.FindComponent<UIAnchor>("frame01").relativeOffset.y = 0.5f;
			
			SingletonScript<Commander>.GetInstance().Execute(new PlayingFight(true, false));
			
			GameEvent.Post(GameEvent.GameEventType.ClinchUnready);
			
			goPool.FindComponent<PlayingPanelAdapter>("_UI").player1Info.Init();
			goPool.FindComponent<PlayingPanelAdapter>("_UI").player2Info.Init();
			
			uiSwitcher.ShowPopup("tutorial_frame");

			goPool.FindComponent<UISprite>("blackfight").enabled = true;
			
			tweenAnchor = goPool.FindComponent<TweenAnchor>("tutorial_frame");
			tweenStretch = goPool.FindComponent<TweenStretch>("tutorial_frame");
			
			UIAnchor anchor = goPool.FindComponent<UIAnchor>("healthprogress01");
			UIStretch stretch = goPool.FindComponent<UIStretch>("healthprogress01");
			
			// The frame tweens are set up from the bar's anchor and stretch; with Once style and
			// duration 0 they jump straight there instead of animating.
			SetTweenAnchor(tweenAnchor, anchor);
			SetTweenStretch(tweenStretch, stretch);
			
			tweenAnchor.style = UITweener.Style.Once;
			tweenStretch.style = UITweener.Style.Once;
			
			tweenAnchor.duration = 0;
			tweenStretch.duration = 0;
			
			tweenAnchor.enabled = true;
			tweenStretch.enabled = true;
			
			// The delay keeps a tap made just as the step opens from ending it at once.
			Handler.GetInstance().HandleDelay(new Handler.HandlerEvent((Handler.Message message) => {
				tr = ComponentHelper.Get<TapRecognizer>(gameObject);
			}), 1);
			
			FlurryLogger.Tutorial_start(GetStepIndex());
		}

		public override void OnEnd()
		{
			tweenAnchor.enabled = false;
			tweenStretch.enabled = false;
			goPool.FindComponent<UILabel>("tutorial_text").enabled = false;

			FlurryLogger.Tutorial_Complete(GetStepIndex());
			
			// Guards the case where the step ends before the delayed callback has created the
			// recognizer.
			if(tr != null)
				Object.Destroy(tr);
		}
		
		public void OnTap(TapGesture gesture)
		{
			// Any tap ends the step; its position is not checked.
			EndTutorial();
		}
		
		public override int GetStepIndex ()
		{
			// This index is passed to FlurryLogger at start and completion.
			return 13;
		}
	}
}
