using UnityEngine;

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
			// Game time stops while the panel is up (the pause button checks for it); PlayingContinue's
			// GameContinue, PlayingRestart and PlayingHome set it going again.
			if (show) {
				Time.timeScale = 0f;
				uiSwitcher.Show("pausedpanel");
				if (animate) {
					BoxingUIEpic.RunUICommand("pausedpanel", "pl_pauseIn");
				}
			}
			OnExecuteEnd(commander, obj);
		}
	}
}
