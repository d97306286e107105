using System;

/// <summary>
/// Shows a hint during the fight.
/// </summary>
public class PlayingGuide : BoxingCommand {

	private string guide;

	public PlayingGuide(string guide) {
		this.guide = guide;
	}

	public override void Execute(Commander commander, object obj) {
		throw new NotImplementedException();
	}
}
