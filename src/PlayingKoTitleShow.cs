/// <summary>
/// Shows or hides the "KO" title.
/// </summary>
public class PlayingKoTitleShow : BoxingCommand {

	private bool show;

	public PlayingKoTitleShow(bool show) {
		this.show = show;
	}

	public override void Execute(Commander commander, object obj) {
		if (show) {
			// The popup is activated before its in-effect starts, so the effect plays on a visible
			// title.
			uiSwitcher.ShowPopup("ko_title");
			BoxingUIEpic.RunUICommand("ko_title", "pl_koIn");
		} else {
			// The popup stays active until the out-effect reports End; hiding it sooner would cut
			// the effect off.
			BoxingUIEpic.RunUICommand("ko_title", "pl_koOut", delegate(UICommandState state) {
				if (state == UICommandState.End) {
					uiSwitcher.HidePopup("ko_title");
				}
			});
		}
		OnExecuteEnd(commander, obj);
	}
}
