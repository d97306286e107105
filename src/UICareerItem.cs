/*
 * Career gallery entry that shrinks its icon and title as the icon moves away from the gallery's
 * centre. Init binds the icon anchor to the gallery's camera and container, Start records the
 * original stretch sizes, and Refresh scales both from those sizes.
 */
using UnityEngine;
using Jalrinor.Components;

public class UICareerItem : AbsUIGalleryItem
{
	protected float scale;

	public GameObject icon;
	public GameObject title;
	
	public UIStretchScale iconScale;
	public UIStretchScale titleScale;
	
	public UIAnchor iconAnchor;
	
	
	private Vector2 titleOffset = new Vector2(0, -0.23f);
	
	private void Start()
	{
		// Rebuilds both helpers, so the sizes stored here are the stretch sizes at Start.
		iconScale = new UIStretchScale();
		iconScale.uiStretch = ComponentHelper.Get<UIStretch>(icon);
		iconScale.origSize = iconScale.uiStretch.relativeSize;
		titleScale = new UIStretchScale();
		titleScale.uiStretch = ComponentHelper.Get<UIStretch>(title);
		titleScale.origSize = titleScale.uiStretch.relativeSize;
	}
	
	public override void Init(AbsUIGallery uiGallery) {
		iconAnchor = ComponentHelper.Get<UIAnchor>(icon);
		iconAnchor.uiCamera = uiGallery.uiAnchor.uiCamera;
		iconAnchor.container = uiGallery.gameObject;
	}
	
	public override void Refresh() {
		// For example, x of 0.3 gives a scale of 0.7, and x of 0 gives full size.
		scale = 1 - Mathf.Abs(this.RelativePosition.x);
		if(iconScale != null) iconScale.Scale(scale);
		if(titleScale != null) titleScale.Scale(scale);
	}
	
    public override UnityEngine.Vector2 RelativePosition
    {
    	get
    	{
            return iconAnchor == null ? Vector2.zero : iconAnchor.relativeOffset;
        }
    	set
		{
			if (iconAnchor != null) iconAnchor.relativeOffset = value;
		}
    }
    
    public override UnityEngine.Vector2 RelativeSize
    {
    	get
    	{
            // Setting this changes the base size that later Refresh calls scale.
            return iconScale == null ? Vector2.zero : iconScale.origSize;
        }
    	set
		{
			if(iconScale != null) iconScale.origSize = value;
		}
    }

	/// <summary>
	/// Scales a UIStretch from a fixed original size, so repeated calls do not compound.
	/// </summary>
	public class UIStretchScale {
		public Vector2 origSize;
		public UIStretch uiStretch;
		
		public void Scale(float scale) {
			uiStretch.relativeSize = origSize * scale;
		}
	}
}
