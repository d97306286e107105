using System;

namespace Jalrinor.Cs {

	/// <summary>
	/// Fills (true) or clears (false) the coins or bucks shop.
	/// </summary>
	public class CurrencyShow : BoxingCommand {

		private bool show;
		private BoxingUIHandler.Currency currency;

		public CurrencyShow(bool show, BoxingUIHandler.Currency currency) {
			this.show = show;
			this.currency = currency;
		}

		public override void Execute(Commander commander, object obj) {
			throw new NotImplementedException();
		}
	}
}
