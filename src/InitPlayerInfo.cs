using System;

/// <summary>
/// Fills the choose-your-fighter screen from the player's record.
/// </summary>
public class InitPlayerInfo : BoxingCommand {

	public override void Execute(Commander commander, object obj) {
		throw new NotImplementedException();
	}
}
