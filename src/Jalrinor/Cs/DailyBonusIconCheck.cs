using System;

namespace Jalrinor.Cs {

	/// <summary>
	/// Marks the main menu's daily bonus button when a reward is waiting.
	/// </summary>
	public class DailyBonusIconCheck : BoxingCommand {

		public override void Execute(Commander commander, object obj) {
			throw new NotImplementedException();
		}
	}
}
