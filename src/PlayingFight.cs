using System;

/// <summary>
/// Shows or hides the fight panel.
/// </summary>
public class PlayingFight : BoxingCommand {

	private bool show;
	private bool animate;

	public PlayingFight(bool show, bool animate) {
		this.show = show;
		this.animate = animate;
	}

	public override void Execute(Commander commander, object obj) {
		throw new NotImplementedException();
	}
}
