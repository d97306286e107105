/*
 * Runs the block step. OnStart shows the block hint and the button on the right screen, hooks
 * OnPressed into UIActionHandler's press events and turns particles off. A press on that button
 * makes player1 block a right hook from player2 and ends the step. OnEnd hides the UI and unhooks
 * the handler.
 */
using static Jalrinor.Boxing.Utils.Res;
using UnityEngine;
using Jalrinor.Components;
using Jalrinor.UI;

namespace Jalrinor.Boxing.Tutorials
{
	public class Block : BoxingTutorial
	{
		public override void OnStart()
		{
			InitPlaying();
			
			// The returned detectors are not kept; these calls are made only for their effect on
			// this object.
			ComponentHelper.Get<FingerDownDetector>(gameObject);
			ComponentHelper.Get<FingerUpDetector>(gameObject);
			
			goPool.FindComponent<UILabel>("tutorial_block").enabled = true;
			
			goPool.Find("tutorial_continue").SetActiveRecursively(true);

			goPool.FindComponent<UILabel>("tutorial_text").text = Str.Tutorials.BLOCK;
			goPool.FindComponent<UILabel>("tutorial_continue").text = string.Empty;
			
			goPool.FindComponent<UIAnchor>("frame01").relativeOffset.y = 0.85f;

			uiSwitcher.ShowPopup("inv_dodge02_tutorial");
			uiSwitcher.ShowPopup("right_screen");
			
			// This must be paired with the removal in OnEnd, or presses would keep reaching this
			// object after the step.
			UIActionHandler.GetInstance().onPressed += OnPressed;
			
			UISprite inv_finger01 = goPool.FindComponent<UISprite>("inv_finger01");
			inv_finger01.alpha = 1;
			UISprite finger02 = goPool.FindComponent<UISprite>("finger02");
			finger02.alpha = 1;
			
			// Particles stay off through this step; KnockDown turns them back on.
			ParticleManager.GetInstance().isEnable = false;

			FlurryLogger.Tutorial_start(GetStepIndex());
		}

		public void OnPressed(GameObject go, bool pressed)
		{
			switch(go.name)
			{
			// Only this button is handled, and presses on any other object fall through.
			case "inv_dodge02_tutorial":
				if(pressed)
				{
					goPool.FindComponent<TutorialBoxerController>("player1").DoStrategy(BoxerUtils.Strategy.block_normal);
					goPool.FindComponent<TutorialBoxerController>("player2").DoStrategy(BoxerUtils.Strategy.attack_hook_right);
					
					// fx_perfect plays when Random.value is below 0.5, so each sound plays about
					// half the time.
					SoundManager.GetInstance().PlayEffect(Random.value < 0.5f ? "fx_perfect" : "fx_good");
					
					EndTutorial();
				} else
				{
					// On release, only player1's animation is put back to idle.
					BoxerAnimationHelper.DoAction(goPool.Find("player1"), BoxerUtils.Strategy.idle_normal);
				}
				break;
			}
		}
		
		public override void OnEnd()
		{
			uiSwitcher.HidePopup("inv_dodge02_tutorial");
			goPool.FindComponent<UILabel>("tutorial_block").enabled = false;
			
			uiSwitcher.HidePopup("right_screen");
			
			UIActionHandler.GetInstance().onPressed -= OnPressed;

			FlurryLogger.Tutorial_Complete(GetStepIndex());
		}

		/// <summary>
		/// This index is passed to FlurryLogger at both start and completion.
		/// </summary>
		public override int GetStepIndex ()
		{
			return 8;
		}
	}
}
