/// <summary>
/// Shows the scoreboard after the fight.
/// </summary>
public class PlayingScoreBoard : BoxingCommand {

	private bool show;
	private bool animate;

	public PlayingScoreBoard(bool show, bool animate) {
		this.show = show;
		this.animate = animate;
	}

	public override void Execute(Commander commander, object obj) {
		// UIHandlerScoreboard fills the cards; this only shows the panel.
		if (show) {
			uiSwitcher.Show("scoreboardpanel");
			if (animate) {
				BoxingUIEpic.RunUICommand("scoreboardpanel", "fadeIn");
			}
		}
		OnExecuteEnd(commander, obj);
	}
}
