namespace Jalrinor.Cs {

	/// <summary>
	/// The fight screen's look while the player blocks.
	/// </summary>
	public class PlayerBlock : BoxingCommand {

		public override void Execute(Commander commander, object obj) {
			// The player camera's view blurs (the BlurEffect on "playing_camera") until PlayerNormal.
			TweenBlurEffect tween = UITweener.Begin<TweenBlurEffect>(goPool.Find("playing_camera"), 0.2f);
			tween.fromIterations = 0;
			tween.toIterations = 3;
			tween.fromBlurSpread = 0f;
			tween.toBlurSpread = 0.6f;
			OnExecuteEnd(commander, obj);
		}
	}
}
