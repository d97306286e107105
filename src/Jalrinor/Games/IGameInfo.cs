namespace Jalrinor.Games {

	/// <summary>
	/// Marks the object that records the state of a game.
	/// </summary>
	public interface IGameInfo {
	}
}
