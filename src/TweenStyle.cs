/// <summary>
/// How a UI effect's tween repeats.
/// </summary>
public enum TweenStyle {
	Once,
	Loop,
	PingPong
}
