using Jalrinor.Events;

namespace Jalrinor.Cs {

	/// <summary>
	/// The coins or bucks that fly to the balance after a reward.
	/// </summary>
	public class CurrencyAnim {

		/// <summary>
		/// Asks for the animation: currencyCount of currency ("Coins"/"Bucks"), starting at anchor.
		/// </summary>
		public class CurrencyAnimEvent : IEvent {
			public UIAnchor anchor;
			public string currency;
			public int currencyCount;
		}
	}
}
