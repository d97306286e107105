/*
 * Runs the dodge step. OnStart shows the dodge hint and the left-screen button and hooks
 * OnHandleAction. A press on "dodge01_tutorial" clears the hint UI and has player2 throw a left
 * uppercut at once, while player1's left dodge is scheduled 0.5 later. The step then ends after a
 * delay of 2. OnEnd hides the label and unhooks the handler.
 */
using Jalrinor.UI;
using static Jalrinor.Boxing.Utils.Res;
using UnityEngine;

namespace Jalrinor.Boxing.Tutorials
{
	public class Dodge : BoxingTutorial
	{
		public override void OnStart()
		{
			InitPlaying();
			
			goPool.FindComponent<UILabel>("tutorial_dodge").enabled = true;
			
			goPool.Find("tutorial_continue").SetActiveRecursively(true);

			goPool.FindComponent<UILabel>("tutorial_text").text = Str.Tutorials.DODGE_LEFT;
			goPool.FindComponent<UILabel>("tutorial_continue").text = string.Empty;
			
			goPool.FindComponent<UIAnchor>("frame01").relativeOffset.y = 0.85f;

			uiSwitcher.ShowPopup("dodge01_tutorial");
			uiSwitcher.ShowPopup("left_screen");
			
			UIActionHandler.GetInstance().onHandleAction += OnHandleAction;
			
			FlurryLogger.Tutorial_start(GetStepIndex());
		}

		public override void OnEnd()
		{
			goPool.FindComponent<UILabel>("tutorial_dodge").enabled = false;
			
			UIActionHandler.GetInstance().onHandleAction -= OnHandleAction;

			FlurryLogger.Tutorial_Complete(GetStepIndex());
		}

		bool OnHandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent)
		{
			bool end = false;

			// There is no done check here, so any event named dodge01_tutorial is acted on.
			string name = uiEvent.name;
			switch(name)
			{
			case "dodge01_tutorial":
				goPool.Find("frame01").SetActiveRecursively(false);
				
				uiSwitcher.HidePopup("dodge01_tutorial");
				uiSwitcher.HidePopup("tutorial_frame");
				uiSwitcher.HidePopup("left_screen");
				
				// The dodge is scheduled first but runs after the attack below has begun, so the
				// punch starts before player1 moves.
				Handler.GetInstance().HandleDelay(new Handler.HandlerEvent((Handler.Message message) => {
					goPool.FindComponent<TutorialBoxerController>("player1").DodgeLeft();
				}), 0.5f);
				goPool.FindComponent<TutorialBoxerController>("player2").DoStrategy(BoxerUtils.Strategy.attack_uppercut_left);
				
				// Ending after a delay leaves time for both animations instead of cutting them
				// off.
				EndTutorialDelay(2);
				end = true;
				
				SoundManager.GetInstance().PlayEffect(Random.value < 0.5f ? "fx_perfect" : "fx_good");
				break;
			}
			// Returns true only for the dodge button.
			return end;
		}
		
		public override int GetStepIndex ()
		{
			return 9;
		}
	}
}
