/// <summary>
/// Shows or hides the "Round n" title.
/// </summary>
public class PlayingRoundTitleShow : BoxingCommand {

	private bool show;

	public PlayingRoundTitleShow(bool show) {
		this.show = show;
	}

	public override void Execute(Commander commander, object obj) {
		if (show) {
			uiSwitcher.ShowPopup("round_title");
			// Two effects run together on the same title: the alpha one alongside the movement
			// one.
			BoxingUIEpic.RunUICommand("round_title", "pl_roundInAlpha");
			BoxingUIEpic.RunUICommand("round_title", "pl_roundIn");
		} else {
			BoxingUIEpic.RunUICommand("round_title", "pl_roundOutAlpha");
			// Only the movement out-effect hides the popup, once it reports End.
			BoxingUIEpic.RunUICommand("round_title", "pl_roundOut", delegate(UICommandState state) {
				if (state == UICommandState.End) {
					uiSwitcher.HidePopup("round_title");
				}
			});
		}
		// The command ends without waiting for either effect.
		OnExecuteEnd(commander, obj);
	}
}
