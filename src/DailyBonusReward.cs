using System;
using Jalrinor.UI;

/// <summary>
/// Claims a daily bonus reward: the one due (no arguments, the popup's close button) or the day
/// whose button was tapped.
/// </summary>
public class DailyBonusReward : BoxingCommand {

	private UIEvent uiEvent;
	private int dayIndex = -1;

	public DailyBonusReward() {
	}

	public DailyBonusReward(UIEvent uiEvent, int dayIndex) {
		this.uiEvent = uiEvent;
		this.dayIndex = dayIndex;
	}

	public override void Execute(Commander commander, object obj) {
		throw new NotImplementedException();
	}
}
