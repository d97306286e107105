using System;
using Jalrinor.Boxing.Achievements;

namespace Jalrinor.Cs {

	/// <summary>
	/// Opens the daily bonus when a new day's reward is due.
	/// </summary>
	public class DailyBonusCheck : BoxingCommand {

		public override void Execute(Commander commander, object obj) {
			// Back after a week or more away (a first check has no last date).
			BoxingDailyBonus boxingDailyBonus = new BoxingDailyBonus();
			if(boxingDailyBonus.GetLastDateTime() != DateTime.MinValue && DateTime.Now.Subtract(boxingDailyBonus.GetLastDateTime()).TotalDays >= 7) {
				BoxingAchievement.GetInstance().sevenDaysNot = 1;
			}
			if(boxingDailyBonus.OnHappen(null)) {
				BoxingUIEpic.GetInstance().Assist(BoxingUIEpic.CharacterName.DailyBonus);
			}
			SingletonScript<Commander>.GetInstance().Execute(new DailyBonusIconCheck());

			OnExecuteEnd(commander, obj);
		}
	}
}
