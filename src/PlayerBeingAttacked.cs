using System;

/// <summary>
/// The fight screen's reaction to a head hit on the player.
/// </summary>
public class PlayerBeingAttacked : BoxingCommand {

	public override void Execute(Commander commander, object obj) {
		throw new NotImplementedException();
	}
}
