using Jalrinor.Excel.Json;

namespace Jalrinor.Cs {

	/// <summary>
	/// Fills (true) the coins or bucks shop with its packs. There is nothing to clear (false): the
	/// next fill redraws every slot.
	/// </summary>
	public class CurrencyShow : BoxingCommand {

		private bool show;
		private BoxingUIHandler.Currency currency;

		public CurrencyShow(bool show, BoxingUIHandler.Currency currency) {
			this.show = show;
			this.currency = currency;
		}

		public override void Execute(Commander commander, object obj) {
			if(show) {
				UICurrencyAdapter adapter = goPool.FindComponent<UICurrencyAdapter>("Currency");
				switch(currency) {
				case BoxingUIHandler.Currency.Bucks:
					adapter.Bucks = BoxingSqlite.GetInstance().SelectAll<Bucks>();
					break;
				case BoxingUIHandler.Currency.Coins:
					adapter.Coins = BoxingSqlite.GetInstance().SelectAll<Coins>();
					break;
				}
			}

			OnExecuteEnd(commander, obj);
		}
	}
}
