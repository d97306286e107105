using System;

namespace Jalrinor.Cs {

	/// <summary>
	/// The fight screen's look while the player blocks.
	/// </summary>
	public class PlayerBlock : BoxingCommand {

		public override void Execute(Commander commander, object obj) {
			throw new NotImplementedException();
		}
	}
}
