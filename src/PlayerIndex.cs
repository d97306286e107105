/// <summary>
/// Slot numbers of the two boxers (BoxerController.playerIndex).
/// </summary>
public static class PlayerIndex {
	public const int PLAYER1 = 1;
	public const int PLAYER2 = 2;
}
