namespace Jalrinor.Games {

	/// <summary>
	/// Marks the object that keeps a game's clock.
	/// </summary>
	public interface IGameTime {
	}
}
