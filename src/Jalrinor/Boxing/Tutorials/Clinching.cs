/*
 * Runs the clinching step, which is driven by game events rather than UI input. OnStart registers
 * OnGameEvent, shows the hint text and posts PlayerClinch. It also places and animates the two
 * finger and tap hints. The step ends when either ClinchSuccess or ClinchFailed arrives, so the
 * result of the clinch does not matter. OnEnd only stops the hint label and finger tweens; the
 * event registration stays until OnDestroy.
 */
using Jalrinor.Events;
using static Jalrinor.Boxing.Utils.Res;

namespace Jalrinor.Boxing.Tutorials
{
	public class Clinching : BoxingTutorial
	{
		public override void OnStart()
		{
			// Registered first so that the ClinchSuccess or ClinchFailed following the
			// PlayerClinch post below can reach OnGameEvent.
			EventManager.GetInstance().Register<GameEvent>(OnGameEvent);
			
			InitPlaying();

			goPool.FindComponent<UILabel>("tutorial_clinching").enabled = true;
			
			goPool.Find("tutorial_continue").SetActiveRecursively(true);

			goPool.FindComponent<UILabel>("tutorial_text").text = Str.Tutorials.CLINCHING;
			goPool.FindComponent<UILabel>("tutorial_continue").text = string.Empty;
			
			goPool.FindComponent<UIAnchor>("frame01").relativeOffset.y = 0.85f;

			GameEvent.Post(GameEvent.GameEventType.PlayerClinch);
			
			goPool.FindComponent<UIAnchor>("inv_finger01").relativeOffset = new UnityEngine.Vector2(0.16625f, 0.24375f);
			goPool.FindComponent<UIAnchor>("finger02").relativeOffset = new UnityEngine.Vector2(0.84625f, 0.24375f);
			// Both finger tweens get the same 0.5 duration so they animate in step.
			goPool.FindComponent<TweenSprite>("inv_finger01").duration = 0.5f;
			goPool.FindComponent<TweenSprite>("finger02").duration = 0.5f;
			
			uiSwitcher.ShowPopup("inv_finger01");
			uiSwitcher.ShowPopup("finger02");
			uiSwitcher.ShowPopup("tap01");
			uiSwitcher.ShowPopup("tap02");
			
			// The tweens are enabled only after their popups are shown, and OnEnd disables them
			// again.
			goPool.FindComponent<TweenSprite>("inv_finger01").enabled = true;
			goPool.FindComponent<TweenSprite>("finger02").enabled = true;
			UISprite inv_finger01 = goPool.FindComponent<UISprite>("inv_finger01");
			inv_finger01.alpha = 1;
			UISprite finger02 = goPool.FindComponent<UISprite>("finger02");
			finger02.alpha = 1;
			
			FlurryLogger.Tutorial_start(GetStepIndex());
		}

		public override void OnEnd()
		{
			goPool.FindComponent<UILabel>("tutorial_clinching").enabled = false;
			goPool.FindComponent<TweenSprite>("inv_finger01").enabled = false;
			goPool.FindComponent<TweenSprite>("finger02").enabled = false;

			FlurryLogger.Tutorial_Complete(GetStepIndex());
		}
		
		void OnDestroy()
		{
			// Unregistering here rather than in OnEnd keeps the listener active for the object's
			// whole life.
			EventManager.GetInstance().Unregister<GameEvent>(OnGameEvent);
		}

		void OnGameEvent(GameEvent gameEvent)
		{
			switch(gameEvent.eventType)
			{
			case GameEvent.GameEventType.ClinchSuccess:
			// A failed clinch ends the step just as a successful one does.
			case GameEvent.GameEventType.ClinchFailed:
				EndTutorial();
				break;
			}
		}
		
		public override int GetStepIndex ()
		{
			// This index is passed to FlurryLogger at start and completion.
			return 12;
		}
	}
}
