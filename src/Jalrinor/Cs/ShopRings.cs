using System;

namespace Jalrinor.Cs {

	/// <summary>
	/// Shows the rings page of the shop.
	/// </summary>
	public class ShopRings : BoxingCommand {

		public override void Execute(Commander commander, object obj) {
			throw new NotImplementedException();
		}
	}
}
