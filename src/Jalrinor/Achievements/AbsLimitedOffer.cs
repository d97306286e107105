namespace Jalrinor.Achievements
{
	/// <summary>
	/// A limited-time offer: its banner, its popup, and the chance gate that decides whether it
	/// shows.
	/// </summary>
	public abstract class AbsLimitedOffer
	{
		public abstract void Show();

		public abstract void Hide();

		public abstract void ShowPopup();

		public abstract void HidePopup();

		public abstract bool RandomTrue();
	}
}
