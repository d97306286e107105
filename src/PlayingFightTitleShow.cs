using System;

/// <summary>
/// Shows or hides the "Fight" title.
/// </summary>
public class PlayingFightTitleShow : BoxingCommand {

	private bool show;

	public PlayingFightTitleShow(bool show) {
		this.show = show;
	}

	public override void Execute(Commander commander, object obj) {
		throw new NotImplementedException();
	}
}
