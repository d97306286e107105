using System;

namespace Jalrinor.Cs {

	/// <summary>
	/// Opens the daily bonus when a new day's reward is due.
	/// </summary>
	public class DailyBonusCheck : BoxingCommand {

		public override void Execute(Commander commander, object obj) {
			throw new NotImplementedException();
		}
	}
}
