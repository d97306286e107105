using System;

namespace Jalrinor.Cs {

	/// <summary>
	/// Puts the player's rage punch icon back to the given sprite.
	/// </summary>
	public class PlayingRage1Off : BoxingCommand {

		private string spriteName;

		public PlayingRage1Off(string spriteName) {
			this.spriteName = spriteName;
		}

		public override void Execute(Commander commander, object obj) {
			throw new NotImplementedException();
		}
	}
}
