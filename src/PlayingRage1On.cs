using System;

/// <summary>
/// Lights the player's rage punch icon.
/// </summary>
public class PlayingRage1On : BoxingCommand {

	public override void Execute(Commander commander, object obj) {
		throw new NotImplementedException();
	}
}
