using System;

/// <summary>
/// Shows or hides the "KO" title.
/// </summary>
public class PlayingKoTitleShow : BoxingCommand {

	private bool show;

	public PlayingKoTitleShow(bool show) {
		this.show = show;
	}

	public override void Execute(Commander commander, object obj) {
		throw new NotImplementedException();
	}
}
