namespace Jalrinor.Cs {

	/// <summary>
	/// Shows the main menu's limited offer button while the offer's timer runs, hides it otherwise;
	/// the offer counts down to the timer's end.
	/// </summary>
	public class LimitedCheck : BoxingCommand {

		public override void Execute(Commander commander, object obj) {
			BgTimer.BgTimerItem item = SingletonScript<BgTimer>.GetInstance().GetItem(BoxingTimer.Session.limitedTimeOffer);
			goPool.Find("btn_mm_limited").SetActiveRecursively(item != null);
			if(item != null) {
				goPool.FindComponent<LimitedAdapter>("LimitedTimeOffer").LimitedItem = item;
			}
			OnExecuteEnd(commander, obj);
		}
	}
}
