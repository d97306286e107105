/// <summary>
/// Phase of a fight, kept in BoxingGameInfo.gameState.
/// </summary>
public enum GameState {
	Playing,
	Pause,
	Recover,
	Rest,
	Over
}
