using Jalrinor.Cs;

/// <summary>
/// Buys the limited-time offer.
/// </summary>
public class LimitedBuy : BoxingCommand {

	private LTOffer offer;

	public LimitedBuy(LTOffer offer) {
		this.offer = offer;
	}

	public override void Execute(Commander commander, object obj) {
		// Only while the offer runs. Short of bucks, Buy asks for the bucks screen itself. Once bought,
		// LTOffer.Check ends the offer (all three items are owned now) and the popup closes.
		if(LimitedCheck.Running() != null && BoxingSqlite.GetInstance().Buy(offer)) {
			LTOffer.Check(offer.ltOfferItems[0].id);
			BoxingUIEpic.GetInstance().Retire(BoxingUIEpic.CharacterName.Limited);
			SoundManager.GetInstance().PlayEffect("fx_purchased");
		}

		OnExecuteEnd(commander, obj);
	}
}
