/// <summary>
/// Shows or hides the "Fight" title.
/// </summary>
public class PlayingFightTitleShow : BoxingCommand {

	private bool show;

	public PlayingFightTitleShow(bool show) {
		this.show = show;
	}

	public override void Execute(Commander commander, object obj) {
		if (show) {
			// The popup is activated before its in-effect starts, so the effect plays on a visible
			// title.
			uiSwitcher.ShowPopup("fight_title");
			BoxingUIEpic.RunUICommand("fight_title", "pl_fightIn");
		} else {
			// The popup is deactivated only when the out-effect reports End, so the title stays up
			// while it animates out.
			BoxingUIEpic.RunUICommand("fight_title", "pl_fightOut", delegate(UICommandState state) {
				if (state == UICommandState.End) {
					uiSwitcher.HidePopup("fight_title");
				}
			});
		}
		// The command ends at once; the effects run on after it.
		OnExecuteEnd(commander, obj);
	}
}
