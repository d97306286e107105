/// <summary>
/// Shows or hides the fight panel.
/// </summary>
public class PlayingFight : BoxingCommand {

	private bool show;
	private bool animate;

	public PlayingFight(bool show, bool animate) {
		this.show = show;
		this.animate = animate;
	}

	public override void Execute(Commander commander, object obj) {
		// The three parts of the fight panel slide in or out together; hidden only once they are out.
		if (show) {
			uiSwitcher.Show("fightpanel");
			if (animate) {
				BoxingUIEpic.RunUICommand("fightpanel01", "pl_fightPanel01In");
				BoxingUIEpic.RunUICommand("fightpanel02", "pl_fightPanel02In");
				BoxingUIEpic.RunUICommand("fightpanel03", "pl_fightPanel03In");
			}
		} else if (animate) {
			BoxingUIEpic.RunUICommand("fightpanel01", "pl_fightPanel01Out");
			BoxingUIEpic.RunUICommand("fightpanel02", "pl_fightPanel02Out");
			BoxingUIEpic.RunUICommand("fightpanel03", "pl_fightPanel03Out", delegate(UICommandState state) {
				if (state == UICommandState.End) {
					uiSwitcher.Hide("fightpanel");
				}
			});
		} else {
			uiSwitcher.Hide("fightpanel");
		}
		OnExecuteEnd(commander, obj);
	}
}
