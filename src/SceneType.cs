/// <summary>
/// What a scene is opened for; scene params carry it.
/// </summary>
public enum SceneType {
	MainMenu,
	QuickPlay,
	Career,
	CareerLoop,
	FinalStats,
	Gym,
	Profile
}
