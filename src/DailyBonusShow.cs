using System;

/// <summary>
/// Fills (true) or clears (false) the daily bonus popup.
/// </summary>
public class DailyBonusShow : BoxingCommand {

	private bool show;

	public DailyBonusShow(bool show) {
		this.show = show;
	}

	public override void Execute(Commander commander, object obj) {
		throw new NotImplementedException();
	}
}
