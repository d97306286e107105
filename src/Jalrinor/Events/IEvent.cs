namespace Jalrinor.Events {
	/// <summary>
	/// Marks a class posted through the EventManager.
	/// </summary>
	public interface IEvent {
	}
}
