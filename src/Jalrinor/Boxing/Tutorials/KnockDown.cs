/*
 * Runs the knockdown-recovery step. OnStart registers OnGameEvent, turns on the guided recovery
 * and re-enables particles. It also calls Recover, which flags player1's next recovery and has
 * player2 jab. The hint text and the finger and tap hints are scheduled to appear 3.5 later. When
 * RecoverGuideSuccess arrives, End sets both boxers to enabled and idle, hides all hint UI and
 * calls EndTutorial. OnEnd stops the finger tweens, hides the recover label, switches the guided
 * recovery off and re-enables BoxerDistance on "_Game". The event listener stays registered until
 * OnDestroy.
 */
using Jalrinor.Events;
using static Jalrinor.Boxing.Utils.Res;

namespace Jalrinor.Boxing.Tutorials
{
	public class KnockDown : BoxingTutorial
	{
		public override void OnStart()
		{
			EventManager.GetInstance().Register<GameEvent>(OnGameEvent);
			
			// Everything in this callback, InitPlaying included, runs 3.5 after OnStart, so the
			// jab from Recover and the recovery begin with no hint on screen.
			Handler.GetInstance().HandleDelay(new Handler.HandlerEvent((Handler.Message message) => {
				goPool.Find("frame01").SetActiveRecursively(true);
				
				InitPlaying();
				
				goPool.FindComponent<UILabel>("tutorial_recover").enabled = true;
				
				goPool.Find("tutorial_continue").SetActiveRecursively(true);
				
				goPool.FindComponent<UILabel>("tutorial_text").text = Str.Tutorials.KNOCK_DOWN;
				goPool.FindComponent<UILabel>("tutorial_continue").text = string.Empty;
				
				goPool.FindComponent<UIAnchor>("frame01").relativeOffset.y = 0.85f;

				// These are the same finger positions and 0.5 tween duration that Clinching uses.
				goPool.FindComponent<UIAnchor>("inv_finger01").relativeOffset = new UnityEngine.Vector2(0.16625f, 0.24375f);
				goPool.FindComponent<UIAnchor>("finger02").relativeOffset = new UnityEngine.Vector2(0.84625f, 0.24375f);
				goPool.FindComponent<TweenSprite>("inv_finger01").duration = 0.5f;
				goPool.FindComponent<TweenSprite>("finger02").duration = 0.5f;
				
				uiSwitcher.ShowPopup("inv_finger01");
				uiSwitcher.ShowPopup("finger02");
				uiSwitcher.ShowPopup("tap01");
				uiSwitcher.ShowPopup("tap02");
				
				goPool.FindComponent<TweenSprite>("inv_finger01").enabled = true;
				goPool.FindComponent<TweenSprite>("finger02").enabled = true;
				UISprite inv_finger01 = goPool.FindComponent<UISprite>("inv_finger01");
				inv_finger01.alpha = 1;
				UISprite finger02 = goPool.FindComponent<UISprite>("finger02");
				finger02.alpha = 1;
			}), 3.5f);
			
			// Turns on the guided recovery mode, which is expected to post
			// RecoverGuideSuccess; OnEnd turns it off.
			// It is on before the knockdown, as the recovery starts before the hint shows.
			goPool.FindComponent<UITapRecover>("UITapRecover").recoveGuide = true;

			// Called after recoveGuide is set, so the guide is already on when the recovery
			// sequence begins.
			Recover();
			
			// Block switches particles off; this turns them back on.
			ParticleManager.GetInstance().isEnable = true;
			
			FlurryLogger.Tutorial_start(GetStepIndex());
		}

		public override void OnEnd()
		{
			goPool.FindComponent<TweenSprite>("inv_finger01").enabled = false;
			goPool.FindComponent<TweenSprite>("finger02").enabled = false;
			
			goPool.FindComponent<UILabel>("tutorial_recover").enabled = false;

			goPool.FindComponent<UITapRecover>("UITapRecover").recoveGuide = false;

			// Nothing in this class turns BoxerDistance off; it is only re-enabled here.
			goPool.FindComponent<BoxerDistance>("_Game").isEnable = true;

			FlurryLogger.Tutorial_Complete(GetStepIndex());
		}
		
		void OnDestroy()
		{
			EventManager.GetInstance().Unregister<GameEvent>(OnGameEvent);
		}

		void OnGameEvent(GameEvent gameEvent)
		{
			switch(gameEvent.eventType)
			{
			case GameEvent.GameEventType.RecoverGuideSuccess:
				// Only RecoverGuideSuccess ends the step; no failure event is handled.
				End();
				break;
			}
		}

		void Recover()
		{
			// Player1 is flagged for recovery before player2's jab is started.
			goPool.FindComponent<TutorialBoxerController>("player1").nextRecover = true;
			goPool.FindComponent<TutorialBoxerController>("player2").DoStrategy(BoxerUtils.Strategy.attack_jab_left);
		}

		void End()
		{
			// Both the strategy and the animation are reset to idle, and both controllers are
			// re-enabled, so neither boxer is left mid-action.
			goPool.FindComponent<TutorialBoxerController>("player1").IsEnable = true;
			goPool.FindComponent<TutorialBoxerController>("player2").IsEnable = true;
			
			goPool.FindComponent<TutorialBoxerController>("player1").DoStrategy(BoxerUtils.Strategy.idle_normal);
			goPool.FindComponent<TutorialBoxerController>("player2").DoStrategy(BoxerUtils.Strategy.idle_normal);
			
			BoxerAnimationHelper.DoAction(goPool.Find("player1"), BoxerUtils.Strategy.idle_normal);
			BoxerAnimationHelper.DoAction(goPool.Find("player2"), BoxerUtils.Strategy.idle_normal);
			
			// Hides what the delayed block showed, because OnEnd does not hide these objects.
			goPool.Find("frame01").SetActiveRecursively(false);
			goPool.Find("tutorial_text").SetActiveRecursively(false);
			goPool.Find("tutorial_continue").SetActiveRecursively(false);

			uiSwitcher.HidePopup("inv_finger01");
			uiSwitcher.HidePopup("finger02");
			uiSwitcher.HidePopup("tap01");
			uiSwitcher.HidePopup("tap02");
			
			// EndTutorial comes last, after the boxers and the UI are reset.
			EndTutorial();
		}

		public override int GetStepIndex ()
		{
			// This index is passed to FlurryLogger at start and completion.
			return 10;
		}
	}
}
