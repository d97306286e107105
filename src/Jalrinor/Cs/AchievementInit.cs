namespace Jalrinor.Cs {

	/// <summary>
	/// Fills the achievements list when its popup opens.
	/// </summary>
	public class AchievementInit : BoxingCommand {

		private bool show;

		public AchievementInit(bool show) {
			this.show = show;
		}

		public override void Execute(Commander commander, object obj) {
			// The rows are drawn either way; only an open popup (true) lays out its table.
			UIAchieveItemListAdapter adapter = goPool.FindComponent<UIAchieveItemListAdapter>("Achievement");
			adapter.Items = BoxingSqlite.GetInstance().GetAchievements();
			adapter.Reset(show);
			adapter.SetAchieveCount();

			OnExecuteEnd(commander, obj);
		}
	}
}
