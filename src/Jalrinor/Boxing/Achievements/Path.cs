namespace Jalrinor.Boxing.Achievements
{
	/// <summary>
	/// Named by a using alias in UICurrencyCountAdapter; nothing else refers to it.
	/// </summary>
	public class Path
	{
	}
}
