/*
 * Mirror of LeftUppercut for the right hand. OnStart sets up a SwipeRecognizer and shows the
 * counted label, the path04 guide and a looping finger hint on the right screen. OnSwipe accepts
 * only upward swipes that do not start on the left half while player1 can throw a right uppercut.
 * Each accepted swipe plays the punch and a sound, raises count and refreshes the label. Reaching
 * targetCount hides the hints and ends the step after a delay of 1. OnEnd stops the finger tween
 * and hides the path and label.
 */
using Jalrinor.UI;
using static Jalrinor.Boxing.Utils.Res;
using Jalrinor.Components;
using UnityEngine;

namespace Jalrinor.Boxing.Tutorials
{
	public class RightUppercut : BoxingTutorial
	{
		/// <summary>
		/// Kept so OnEnd can stop the loop started in OnStart.
		/// </summary>
		private TweenAnchor tweenAnchor;
		
		public override void OnStart()
		{
			InitPlaying();
			
			// MinVelocity is the slowest finger motion the recognizer still accepts as a swipe.
			ComponentHelper.Get<SwipeRecognizer>(gameObject).MinVelocity = 50;
			
			goPool.FindComponent<UILabel>("tutorial_rightuppercut").enabled = true;
			
			goPool.FindComponent<UILabel>("tutorial_rightuppercut").text = Str.Tutorials.RIGHT_UPPERCUT + GetCountLabel();
			
			goPool.FindComponent<UISprite>("path04").enabled = true;
			
			goPool.Find("tutorial_continue").SetActiveRecursively(true);
			
			goPool.FindComponent<UILabel>("tutorial_text").text = Str.Tutorials.RIGHT_UPPERCUT;
			
			goPool.FindComponent<UILabel>("tutorial_continue").text = string.Empty;
			
			goPool.FindComponent<UILabel>("tap02").text = Str.Tutorials.SLIDE;
			
			goPool.FindComponent<UIAnchor>("frame01").relativeOffset.y = 0.85f;
			
			// The sprite tween is turned off so the finger keeps the single "finger_102" frame
			// while only its anchor moves.
			goPool.FindComponent<TweenSprite>("finger02").enabled = false;
			goPool.FindComponent<UISprite>("finger02").spriteName = "finger_102";
			
			uiSwitcher.ShowPopup("finger02");
			uiSwitcher.ShowPopup("tap02");
			uiSwitcher.ShowPopup("right_screen");
			
			tweenAnchor = goPool.FindComponent<TweenAnchor>("finger02");
			// With Loop style and duration 1, the slide toward (0.84625, 0.5) repeats until OnEnd
			// disables it.
			tweenAnchor.style = UITweener.Style.Loop;
			tweenAnchor.duration = 1;
			tweenAnchor.to = new Vector2(0.84625f, 0.5f);
			tweenAnchor.enabled = true;
			
			FlurryLogger.Tutorial_start(GetStepIndex());
		}

		public override void OnEnd()
		{
			tweenAnchor.enabled = false;
			goPool.FindComponent<UISprite>("path04").enabled = false;
			goPool.FindComponent<UILabel>("tutorial_rightuppercut").enabled = false;
			
			FlurryLogger.Tutorial_Complete(GetStepIndex());
		}

		public void OnSwipe(SwipeGesture gesture)
		{	
			// The test is negated, so any start point IsLeft rejects counts as the right side.
			if(ScreenHelper.IsLeft(gesture.StartPosition))
			{	
				return;
			}
			
			// Swipes made while player1 cannot throw the punch are ignored and not counted.
			if(!goPool.FindComponent<TutorialBoxerController>("player1").CanDoStrategy(BoxerUtils.Strategy.attack_uppercut_right))
			{
				return;
			}
			
			switch(gesture.Direction)
			{
				// All four upward directions count; sideways and downward swipes fall through the
				// switch.
				case FingerGestures.SwipeDirection.UpperRightDiagonal:
				case FingerGestures.SwipeDirection.UpperLeftDiagonal:
				case FingerGestures.SwipeDirection.Up:
				case FingerGestures.SwipeDirection.UpperDiagonals:
				goPool.FindComponent<TutorialBoxerController>("player1").DoStrategy(BoxerUtils.Strategy.attack_uppercut_right);
				SoundManager.GetInstance().PlayEffect(Random.value < 0.5f ? "fx_perfect" : "fx_good");
					
				count++;
					
				// The label is rebuilt after each increment, so the count shown matches count.
				goPool.FindComponent<UILabel>("tutorial_rightuppercut").text = Str.Tutorials.RIGHT_UPPERCUT + GetCountLabel();

				// For example, with targetCount 3 the third accepted swipe hides the hints and
				// schedules the end, while the first two only update the label.
				if(count >= targetCount)
				{
					uiSwitcher.HidePopup("finger02");
					uiSwitcher.HidePopup("tap02");
					uiSwitcher.HidePopup("right_screen");
					goPool.FindComponent<UISprite>("path04").enabled = false;
					
					EndTutorialDelay(1);
				}
				break;
			}
		}
		
		public override int GetStepIndex ()
		{
			// This index is passed to FlurryLogger at start and completion.
			return 7;
		}
	}
}
