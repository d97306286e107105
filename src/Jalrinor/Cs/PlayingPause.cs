using System;

namespace Jalrinor.Cs {

	/// <summary>
	/// Shows the fight's pause panel.
	/// </summary>
	public class PlayingPause : BoxingCommand {

		private bool show;
		private bool animate;

		public PlayingPause(bool show, bool animate) {
			this.show = show;
			this.animate = animate;
		}

		public override void Execute(Commander commander, object obj) {
			throw new NotImplementedException();
		}
	}
}
