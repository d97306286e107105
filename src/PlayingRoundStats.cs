/// <summary>
/// Shows or hides the round statistics between rounds.
/// </summary>
public class PlayingRoundStats : BoxingCommand {

	private bool show;
	private bool animate;

	public PlayingRoundStats(bool show, bool animate) {
		this.show = show;
		this.animate = animate;
	}

	public override void Execute(Commander commander, object obj) {
		// The stats themselves are kept up to date by RoundStatsAdapter; this only shows or hides the panel.
		if (show) {
			uiSwitcher.Show("roundstatspanel");
			if (animate) {
				BoxingUIEpic.RunUICommand("roundstatspanel", "pl_roundStatsIn");
			}
		} else if (animate) {
			BoxingUIEpic.RunUICommand("roundstatspanel", "pl_roundStatsOut", delegate(UICommandState state) {
				if (state == UICommandState.End) {
					uiSwitcher.Hide("roundstatspanel");
				}
			});
		} else {
			uiSwitcher.Hide("roundstatspanel");
		}
		OnExecuteEnd(commander, obj);
	}
}
