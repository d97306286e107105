using System;

/// <summary>
/// The fight screen's look during the player's rage punch.
/// </summary>
public class PlayerRagePunch : BoxingCommand {

	public override void Execute(Commander commander, object obj) {
		throw new NotImplementedException();
	}
}
