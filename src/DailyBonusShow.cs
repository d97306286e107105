using Jalrinor.Excel.Json;

/// <summary>
/// Fills (true) or clears (false) the daily bonus popup.
/// </summary>
public class DailyBonusShow : BoxingCommand {

	private bool show;

	public DailyBonusShow(bool show) {
		this.show = show;
	}

	public override void Execute(Commander commander, object obj) {
		UIDailyBonusAdapter adapter = goPool.FindComponent<UIDailyBonusAdapter>("DailyBonus");
		if(show) {
			adapter.Set(BoxingSqlite.GetInstance().SelectAll<DailyBonus>());
		}
		else {
			// Set enables the panel again once the cells are drawn.
			adapter.panel.enabled = false;
		}

		OnExecuteEnd(commander, obj);
	}
}
