using System;

/// <summary>
/// Puts the opponent's rage punch icon back to the given sprite.
/// </summary>
public class PlayingRage2Off : BoxingCommand {

	private string spriteName;

	public PlayingRage2Off(string spriteName) {
		this.spriteName = spriteName;
	}

	public override void Execute(Commander commander, object obj) {
		throw new NotImplementedException();
	}
}
