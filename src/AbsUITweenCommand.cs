/// <summary>
/// A UI effect played as a tween of duration seconds.
/// </summary>
public abstract class AbsUITweenCommand : AbsUICommand {

	public float duration;

	public TweenStyle style = TweenStyle.Once;
}
