using System;

namespace Jalrinor.Cs {

	/// <summary>
	/// Fills (true) or clears (false) the options screen.
	/// </summary>
	public class OptionsShow : BoxingCommand {

		private bool show;

		public OptionsShow(bool show) {
			this.show = show;
		}

		public override void Execute(Commander commander, object obj) {
			throw new NotImplementedException();
		}
	}
}
