using Jalrinor.Boxing.Achievements;
using Jalrinor.Cs;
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
		BoxingDailyBonus boxingDailyBonus = new BoxingDailyBonus();
		// Only an open day pays; after a claim the popup closes, or its cells are drawn again.
		if(uiEvent == null) {
			boxingDailyBonus.Reward(boxingDailyBonus.GetNewDay());
			BoxingUIEpic.GetInstance().Retire(BoxingUIEpic.CharacterName.DailyBonus);
		}
		else {
			boxingDailyBonus.Reward(dayIndex);
			SingletonScript<Commander>.GetInstance().Execute(new DailyBonusShow(true));
		}
		SingletonScript<Commander>.GetInstance().Execute(new DailyBonusIconCheck());

		OnExecuteEnd(commander, obj);
	}
}
