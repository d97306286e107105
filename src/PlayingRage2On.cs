using System;

/// <summary>
/// Lights the opponent's rage punch icon.
/// </summary>
public class PlayingRage2On : BoxingCommand {

	public override void Execute(Commander commander, object obj) {
		throw new NotImplementedException();
	}
}
