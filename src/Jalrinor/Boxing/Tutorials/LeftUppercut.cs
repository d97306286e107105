/*
 * Runs the left uppercut step, which counts swipes toward targetCount. OnStart sets up a
 * SwipeRecognizer and shows the counted label, the path03 guide and a looping finger hint on the
 * left screen. OnSwipe accepts only upward swipes that start on the left half while player1 can
 * throw a left uppercut. Each accepted swipe plays the punch and a sound, raises count and
 * refreshes the label. Reaching targetCount hides the hints and ends the step after a delay of 1.
 * OnEnd stops the finger tween and hides the label and path.
 */
using Jalrinor.UI;
using static Jalrinor.Boxing.Utils.Res;
using UnityEngine;
using Jalrinor.Components;

namespace Jalrinor.Boxing.Tutorials
{
	public class LeftUppercut : BoxingTutorial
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

			goPool.FindComponent<UILabel>("tutorial_leftuppercut").enabled = true;
			
			goPool.FindComponent<UILabel>("tutorial_leftuppercut").text = Str.Tutorials.LEFT_UPPERCUT + GetCountLabel();

			goPool.FindComponent<UISprite>("path03").enabled = true;
			
			goPool.Find("tutorial_continue").SetActiveRecursively(true);

			goPool.FindComponent<UILabel>("tutorial_text").text = Str.Tutorials.LEFT_UPPERCUT;
			goPool.FindComponent<UILabel>("tutorial_continue").text = string.Empty;
			
			goPool.FindComponent<UILabel>("tap01").text = Str.Tutorials.SLIDE;
			
			goPool.FindComponent<UIAnchor>("frame01").relativeOffset.y = 0.85f;

			// The sprite tween is turned off so the finger keeps the single "finger_102" frame
			// while only its anchor moves.
			goPool.FindComponent<TweenSprite>("inv_finger01").enabled = false;
			goPool.FindComponent<UISprite>("inv_finger01").spriteName = "finger_102";

			uiSwitcher.ShowPopup("inv_finger01");
			uiSwitcher.ShowPopup("tap01");
			uiSwitcher.ShowPopup("left_screen");
			
			tweenAnchor = goPool.FindComponent<TweenAnchor>("inv_finger01");
			// With Loop style and duration 1, the slide toward (0.16625, 0.5) repeats until OnEnd
			// disables it.
			tweenAnchor.style = UITweener.Style.Loop;
			tweenAnchor.duration = 1;
			tweenAnchor.to = new Vector2(0.16625f, 0.5f);
			tweenAnchor.enabled = true;
			
			FlurryLogger.Tutorial_start(GetStepIndex());
		}

		public override void OnEnd()
		{
			tweenAnchor.enabled = false;
			goPool.FindComponent<UILabel>("tutorial_leftuppercut").enabled = false;
			goPool.FindComponent<UISprite>("path03").enabled = false;
			
			FlurryLogger.Tutorial_Complete(GetStepIndex());
		}

		public void OnSwipe(SwipeGesture gesture)
		{	
			// Swipes starting outside the left half are ignored, since they belong to
			// RightUppercut's side.
			if(!ScreenHelper.IsLeft(gesture.StartPosition))
			{	
				return;
			}
			
			// Swipes made while player1 cannot throw the punch are ignored and not counted.
			if(!goPool.FindComponent<TutorialBoxerController>("player1").CanDoStrategy(BoxerUtils.Strategy.attack_uppercut_left))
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
				goPool.FindComponent<TutorialBoxerController>("player1").DoStrategy(BoxerUtils.Strategy.attack_uppercut_left);
				
				SoundManager.GetInstance().PlayEffect(Random.value < 0.5f ? "fx_perfect" : "fx_good");
					
				++count;
					
				// The label is rebuilt after each increment, so the count shown matches count.
				goPool.FindComponent<UILabel>("tutorial_leftuppercut").text = Str.Tutorials.LEFT_UPPERCUT + GetCountLabel();

				// For example, with targetCount 3 the third accepted swipe hides the hints and
				// schedules the end, while the first two only update the label.
				if(count >= targetCount)
				{
					uiSwitcher.HidePopup("inv_finger01");
					uiSwitcher.HidePopup("tap01");
					uiSwitcher.HidePopup("left_screen");
					goPool.FindComponent<UISprite>("path03").enabled = false;
					
					EndTutorialDelay(1);
				}
				break;
			}
		}

		public override int GetStepIndex ()
		{
			// This index is passed to FlurryLogger at start and completion.
			return 6;
		}
	}
}
