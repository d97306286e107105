using System;

namespace Jalrinor.Cs {

	/// <summary>
	/// Fills (true) or clears (false) the career map.
	/// </summary>
	public class CareerShow : BoxingCommand {

		private bool show;

		public CareerShow(bool show) {
			this.show = show;
		}

		public override void Execute(Commander commander, object obj) {
			throw new NotImplementedException();
		}
	}
}
