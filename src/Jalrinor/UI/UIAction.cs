namespace Jalrinor.UI {
	/// <summary>
	/// What a UIEvent did; handlers tell buttons apart by the event's name.
	/// </summary>
	public enum UIAction {
		Click
	}
}
