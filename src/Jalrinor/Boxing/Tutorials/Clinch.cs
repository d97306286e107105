/*
 * Waits until the boxers are close, then runs the clinch step. OnStart caches player1 and player2,
 * and Update polls the distance between them. The first time that distance is 1.3 or less, Update
 * shows the clinch hint and has player2 throw a left uppercut. After a delay it shows the clinch
 * button and subscribes OnHandleAction. A press on that button makes player1 clinch and ends the
 * step, and OnEnd hides the hint and unsubscribes.
 */
using static Jalrinor.Boxing.Utils.Res;
using UnityEngine;
using Jalrinor.Events;
using Jalrinor.UI;

namespace Jalrinor.Boxing.Tutorials
{
	public class Clinch : BoxingTutorial
	{
		/// <summary>
		/// Set once the distance check fires, so the setup below runs a single time even though
		/// Update keeps being called.
		/// </summary>
		private bool started;
		private GameObject player1;
		private GameObject player2;
		
		public override void OnStart()
		{
			player1 = GameObjectPool.GetInstance().Find("player1");
			player2 = GameObjectPool.GetInstance().Find("player2");
		}
		
		public override void OnEnd()
		{
			goPool.FindComponent<UILabel>("tutorial_clinch").enabled = false;
			UIActionHandler.GetInstance().onHandleAction -= OnHandleAction;

			FlurryLogger.Tutorial_Complete(GetStepIndex());
		}

		void Update()
		{
			// Nothing happens until OnStart has found both players.
			if(!started && player1 != null && player2 != null)
			{
				// For example, positions (0,0,0) and (1.2,0,0) are 1.2 apart, which starts the
				// step; at 1.4 apart the check waits for a later frame.
				if(Vector3.Distance(player1.transform.position, player2.transform.position) <= 1.3f)
				{
					started = true;
					
					InitPlaying();
					
					goPool.FindComponent<UILabel>("tutorial_clinch").enabled = true;
					
					goPool.Find("tutorial_continue").SetActiveRecursively(true);
					
					goPool.Find("frame01").SetActiveRecursively(true);
					goPool.Find("tutorial_text").SetActiveRecursively(true);
					goPool.Find("tutorial_continue").SetActiveRecursively(true);

					goPool.FindComponent<UILabel>("tutorial_text").text = Str.Tutorials.CLINCH;
					goPool.FindComponent<UILabel>("tutorial_continue").text = string.Empty;
					
					goPool.FindComponent<UIAnchor>("frame01").relativeOffset.y = 0.85f;

					goPool.FindComponent<TutorialBoxerController>("player2").DoStrategy(BoxerUtils.Strategy.attack_uppercut_left);
					Handler.GetInstance().HandleDelay(new Handler.HandlerEvent((Handler.Message message) => {
						uiSwitcher.ShowPopup("right_screen");
						uiSwitcher.ShowPopup("clinch_tutorial");
						
						// Subscribing only inside the delayed callback means the button cannot act
						// before it is shown.
						UIActionHandler.GetInstance().onHandleAction += OnHandleAction;
					
						FlurryLogger.Tutorial_start(GetStepIndex());
					}), 1);
				}
			}
		}

		bool OnHandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent)
		{
			bool end = false;
			// While PlayerPrefs "T_Clinching" is 1, every event is ignored and false is returned.
			if(!GetDone())
			{
				string name = uiEvent.name;
				switch(name)
				{
				case "clinch_tutorial":
					uiSwitcher.HidePopup("right_screen");
					
					goPool.FindComponent<TutorialBoxerController>("player1").Clinch();
					
					EndTutorial();
					end = true;
					break;
				}
			}
			// Returns true only when the clinch button was handled.
			return end;
		}
		
		public override int GetStepIndex ()
		{
			return 11;
		}

		public override bool GetDone ()
		{
			// A missing key reads as 0, so the step counts as not done until the key is set to 1.
			return PlayerPrefs.GetInt("T_Clinching", 0) == 1;
		}
	}
}
