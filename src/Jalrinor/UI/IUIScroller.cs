namespace Jalrinor.UI {
	/// <summary>
	/// Marks a view scrolled by drags (AbsUIGallery); no caller goes through it.
	/// </summary>
	public interface IUIScroller {
	}
}
