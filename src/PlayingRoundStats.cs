using System;

/// <summary>
/// Shows or hides the round statistics between rounds.
/// </summary>
public class PlayingRoundStats : BoxingCommand {

	private bool show;
	private bool animate;

	public PlayingRoundStats(bool show, bool animate) {
		this.show = show;
		this.animate = animate;
	}

	public override void Execute(Commander commander, object obj) {
		throw new NotImplementedException();
	}
}
