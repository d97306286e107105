/// <summary>
/// Shows a hint during the fight.
/// </summary>
public class PlayingGuide : BoxingCommand {

	private string guide;

	public PlayingGuide(string guide) {
		this.guide = guide;
	}

	public override void Execute(Commander commander, object obj) {
		// The hint shows for two seconds of game time.
		goPool.FindComponent<UILabel>("guide_text").text = guide;
		uiSwitcher.ShowPopup("guide_text");
		Handler.GetInstance().HandleDelay(delegate(Handler.Message message) {
			uiSwitcher.HidePopup("guide_text");
		}, 2f);
		OnExecuteEnd(commander, obj);
	}
}
