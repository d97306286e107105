using System;

/// <summary>
/// Shows or hides the "Round n" title.
/// </summary>
public class PlayingRoundTitleShow : BoxingCommand {

	private bool show;

	public PlayingRoundTitleShow(bool show) {
		this.show = show;
	}

	public override void Execute(Commander commander, object obj) {
		throw new NotImplementedException();
	}
}
