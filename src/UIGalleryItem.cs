/*
 * Forwards NGUI drag and press events to the nearest AbsUIGallery above this object, which is
 * looked up on first use and cached.
 */
using UnityEngine;

public class UIGalleryItem : MonoBehaviour
{
	
	public AbsUIGallery uiGallery ;

	void CheckGallery() {
		if(uiGallery == null) {
			uiGallery = NGUITools.FindInParents<AbsUIGallery>(gameObject);
		}
	}
	
	void OnDrag (Vector2 delta){
		CheckGallery();
		uiGallery.OnDrag(delta);
	}
	
	public void OnPress (bool pressed){
		CheckGallery();
		uiGallery.OnPress(pressed);
	}
}
