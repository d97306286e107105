/// <summary>
/// The fight screen's normal look, after a block or a rage punch.
/// </summary>
public class PlayerNormal : BoxingCommand {

	public override void Execute(Commander commander, object obj) {
		// The player camera's view clears again.
		TweenBlurEffect tween = UITweener.Begin<TweenBlurEffect>(goPool.Find("playing_camera"), 0.2f);
		tween.fromIterations = 3;
		tween.toIterations = 0;
		tween.fromBlurSpread = 0.6f;
		tween.toBlurSpread = 0f;
		OnExecuteEnd(commander, obj);
	}
}
