/*
 * Base for gallery entries: Init binds an entry to its gallery, Refresh re-applies its layout, and
 * relative position and size are overridable.
 */
using UnityEngine;

public abstract class AbsUIGalleryItem : MonoBehaviour {
	
	public AbsUIGallery uiGallery;
	
	// instantiation done, ready to setting elements...
	public abstract void Refresh();
	public abstract void Init(AbsUIGallery uiGallery);
	
	public virtual Vector2 RelativePosition {get;set;}
	public virtual Vector2 RelativeSize {get;set;}
}
