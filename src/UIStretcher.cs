/*
 * Drives a UIStretch on the same object so it spans a design size of width by height pixels given
 * for an origScreenWidth by origScreenHeight screen, or else a plain relative size inside a
 * container. Set runs in Awake and again whenever Scale is assigned. With runOnlyOnce, this
 * component is disabled after Awake.
 */
using Jalrinor.Components;
using UnityEngine;

public class UIStretcher : MonoBehaviour
{
	public UnityEngine.Camera uiCamera;
	public bool runOnlyOnce;
	public int width;
	public int height;

	public UIStretch uiStretch;

	public UnityEngine.Vector2 relativeSize;

	public UnityEngine.GameObject container;
	
	bool scale = true;
	
	public bool Scale{
		get{ return scale ; }
		// Assigning reapplies the stretch immediately through Set.
		set{ scale = value ; Set();}
	}

	//适应方式，枚举值
	public ScaleType scaleType = ScaleType.Min;

	//获取适应类型（宽，高或者最小）
	//新建一个界面，根据当前界面比例，选择适应的值
	public int origScreenWidth = 800 ; 
	public int origScreenHeight = 480 ;

	void Awake ()
	{
		Set();
		if (runOnlyOnce) {
			this.enabled = false ;
		}
	}


	void Set() {

		uiStretch = this.gameObject.Get<UIStretch> ();
		uiStretch.uiCamera = uiCamera ;
		uiStretch.style = UIStretch.Style.Both;
		uiStretch.runOnlyOnce = runOnlyOnce;
		// Scaled mode sizes against the screen, so the container is cleared. Otherwise the
		// inspector's relativeSize and container are used as given.
		if (scale == true) {
			uiStretch.relativeSize = GetRelativeSize ();
			uiStretch.container = null;
		} else {
			uiStretch.relativeSize = relativeSize;
			uiStretch.container = container;
		}
	}

	UnityEngine.Vector2 GetRelativeSize() {
		float x = 0;
		float y = 0;
		float widthScale = Screen.width*1f / (float)origScreenWidth;
		float heightScale = Screen.height*1f / (float)origScreenHeight;
		// Min is resolved to whichever axis grows less and written back into scaleType, so later
		// calls keep that axis even if the screen changes.
		if (scaleType == ScaleType.Min) {
			bool s = widthScale < heightScale;
			if (s) {
				scaleType = ScaleType.Width;
			} else {
				scaleType = ScaleType.Height;
			}
		}
		// For example, on a 1600x720 screen with the default 800x480 design, widthScale is 2 and
		// heightScale 1.5, so Height is chosen. A 200x100 design then gives x = 200*1.5/1600 =
		// 0.1875 and y = 100/480. That is 300x150 pixels: both sides scaled by 1.5, with the
		// aspect ratio kept.
		switch(scaleType) {
			case ScaleType.Width:
				x = width *1f / (float)origScreenWidth ;
				y = height * widthScale / Screen.height ;
				break;
			case ScaleType.Height:
				x = width * heightScale / Screen.width;
				y = height *1f / (float)origScreenHeight ;
				break;
			case ScaleType.Min:
			// Both stretches each axis by its own ratio, so the aspect ratio follows the screen.
			case ScaleType.Both:
			default:
				x = width *1f/ (float)origScreenWidth ;
				y = height *1f/ (float)origScreenHeight ;
				break;
        	};

		return new Vector2(x,y) ;
        
	}
  public enum ScaleType {
    Width , Height , Min , Both
  }
}
