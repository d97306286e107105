namespace Jalrinor.UI {
	/// <summary>
	/// A paged view that an indicator shows.
	/// </summary>
	public interface IUIPage {
		int PageCount();
		int CurrentPage();
		void SetIndicator(IUIIndicator indicator);
	}
}
