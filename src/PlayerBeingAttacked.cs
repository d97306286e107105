/// <summary>
/// The fight screen's reaction to a head hit on the player.
/// </summary>
public class PlayerBeingAttacked : BoxingCommand {

	public override void Execute(Commander commander, object obj) {
		// A hit to the head dazes the view: the player camera is blurred at once and clears over a second.
		TweenBlurEffect tween = UITweener.Begin<TweenBlurEffect>(goPool.Find("playing_camera"), 1f);
		tween.fromIterations = 3;
		tween.toIterations = 0;
		tween.fromBlurSpread = 0.6f;
		tween.toBlurSpread = 0f;
		OnExecuteEnd(commander, obj);
	}
}
