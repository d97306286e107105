using Jalrinor.Boxing.Achievements;

namespace Jalrinor.Cs {

	/// <summary>
	/// Marks the main menu's daily bonus button when a reward is waiting.
	/// </summary>
	public class DailyBonusIconCheck : BoxingCommand {

		public override void Execute(Commander commander, object obj) {
			// The daily bonus only starts once a game was played (its button shows from then on).
			BoxingDailyBonus boxingDailyBonus = BoxingPref.GetInstance().playedOnce ? new BoxingDailyBonus() : null;
			goPool.FindComponent<UIDailyBonusAdapter>("DailyBonus").SetCount(boxingDailyBonus);

			OnExecuteEnd(commander, obj);
		}
	}
}
