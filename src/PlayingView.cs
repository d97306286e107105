/// <summary>
/// Which boxer the human plays; UsePlayer1 comes first so that it is the default.
/// </summary>
public enum PlayingView {
	UsePlayer1,
	UsePlayer2,
	None
}
