using System;

/// <summary>
/// Starts the limited-time offer after the daily bonus closes, when it applies.
/// </summary>
public class LimitedInit : BoxingCommand {

	public override void Execute(Commander commander, object obj) {
		throw new NotImplementedException();
	}
}
