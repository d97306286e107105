using System;
using Jalrinor.Cs;

/// <summary>
/// Starts the limited-time offer after the daily bonus closes, when it applies.
/// </summary>
public class LimitedInit : BoxingCommand {

	// How long the offer runs.
	private const int HOURS = 24;

	public override void Execute(Commander commander, object obj) {
		// The offer is made once, and only to a player who lacks one of its items; it opens by itself.
		LTOffer offer = LTOffer.Get();
		if(!BoxingPref.GetInstance().limitedTimeOffer && !offer.ltOfferItems.TrueForAll((item) => BoxingSqlite.GetInstance().Own(item.id))) {
			BoxingPref.GetInstance().limitedTimeOffer = true;
			SingletonScript<BgTimer>.GetInstance().Add(BoxingTimer.Session.limitedTimeOffer, DateTime.Now.AddHours(HOURS));
			SingletonScript<Commander>.GetInstance().Execute(new LimitedCheck());
			BoxingUIEpic.GetInstance().Assist(BoxingUIEpic.CharacterName.Limited);
			FlurryLogger.LimitedOffer_Open(FlurryLoggerUtils.GetInstance().LimitedTimeLeft(), FlurryLoggerUtils.Limited_Auto);
		}

		OnExecuteEnd(commander, obj);
	}
}
