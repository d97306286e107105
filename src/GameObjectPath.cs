/// <summary>
/// Names of scene objects that the fight code looks up.
/// </summary>
public class GameObjectPath {
	public const string _Game = "_Game";
	public const string UITapRecover = "UITapRecover";
	public const string icon01 = "icon01";
	public const string icon01bg = "icon01bg";
	public const string icon01txt = "icon01txt";
	public const string icon02 = "icon02";
	public const string icon02bg = "icon02bg";
	public const string icon02txt = "icon02txt";
}
