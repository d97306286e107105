using System;
using Jalrinor.Events;
using UnityEngine;

namespace Jalrinor.Cs {

	/// <summary>
	/// Shows the main menu's limited offer button while the offer's timer runs, hides it otherwise
	/// (no timer, or its time has passed); the offer counts down to the timer's end.
	/// </summary>
	public class LimitedCheck : BoxingCommand {

		public override void Execute(Commander commander, object obj) {
			// Checks again when the timer falls due while a main menu scene is loaded.
			EventManager.GetInstance().Unregister<BgTimer.BgTimerItem>(OnDue);
			EventManager.GetInstance().Register<BgTimer.BgTimerItem>(OnDue);
			BgTimer.BgTimerItem item = Running();
			goPool.Find("btn_mm_limited").SetActiveRecursively(item != null);
			if(item != null) {
				goPool.FindComponent<LimitedAdapter>("LimitedTimeOffer").LimitedItem = item;
			}
			OnExecuteEnd(commander, obj);
		}

		/// <summary>
		/// The offer's timer while its time runs, else null.
		/// </summary>
		public static BgTimer.BgTimerItem Running() {
			BgTimer.BgTimerItem item = SingletonScript<BgTimer>.GetInstance().GetItem(BoxingTimer.Session.limitedTimeOffer);
			return item != null && item.time > DateTime.Now ? item : null;
		}

		private static void OnDue(BgTimer.BgTimerItem item) {
			if(item.session == BoxingTimer.Session.limitedTimeOffer && (Application.loadedLevelName.Equals(BoxingScene.BoxingMainMenu) || Application.loadedLevelName.Equals(BoxingScene.BoxingMainMenuLow))) {
				SingletonScript<Commander>.GetInstance().Execute(new LimitedCheck());
			}
		}
	}
}
