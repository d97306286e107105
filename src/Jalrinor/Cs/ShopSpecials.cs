using System;

namespace Jalrinor.Cs {

	/// <summary>
	/// Shows the specials page of the shop.
	/// </summary>
	public class ShopSpecials : BoxingCommand {

		public override void Execute(Commander commander, object obj) {
			throw new NotImplementedException();
		}
	}
}
