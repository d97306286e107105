namespace Jalrinor.UI {
	/// <summary>
	/// Shows the pages of an IUIPage.
	/// </summary>
	public interface IUIIndicator {
		void Refresh();
	}
}
