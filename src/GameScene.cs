/// <summary>
/// Names of the scenes a fight runs in.
/// </summary>
public static class GameScene {
	public const string BoxingPlaying = R.Scene.BoxingPlaying;
}
