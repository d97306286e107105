using System;

/// <summary>
/// The fight screen's normal look, after a block or a rage punch.
/// </summary>
public class PlayerNormal : BoxingCommand {

	public override void Execute(Commander commander, object obj) {
		throw new NotImplementedException();
	}
}
