/// <summary>
/// Scene names, as in R.Scene.
/// </summary>
public static class BoxingScene {
	public const string BoxingMainMenu = R.Scene.BoxingMainMenu;
	public const string BoxingMainMenuLow = R.Scene.BoxingMainMenuLow;
	public const string BoxingPlaying = R.Scene.BoxingPlaying;
}
