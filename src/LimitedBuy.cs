using System;

/// <summary>
/// Buys the limited-time offer.
/// </summary>
public class LimitedBuy : BoxingCommand {

	private LTOffer offer;

	public LimitedBuy(LTOffer offer) {
		this.offer = offer;
	}

	public override void Execute(Commander commander, object obj) {
		throw new NotImplementedException();
	}
}
