/*
 * Shrinks a sibling UIStretch to 80% of its size while pressed or hovered, and restores the full
 * size otherwise.
 */
using UnityEngine;

public class UIStretchPress : AbsUIPressChild {

	public UIStretch uiStretch ;
	public Vector2 orig = Vector2.zero ;


	public static float normal = 1f ;
	public static float pressed = 0.8f  ;

	void Awake () {
		 uiStretch = GetComponent<UIStretch>();
	}

	public override void UIPress(GameObject go,bool press) {
		OnState(go , press);
	}

	public override void UIHover(GameObject go,bool hover) {
		OnState(go , hover);
	}

	public void OnState(GameObject go,bool state) {
		if (uiStretch != null) {
			// The original size is captured on the first state change while orig is still zero.
			// For example, (0.5, 0.2) becomes (0.4, 0.16) when pressed.
			if(orig == Vector2.zero) {
				orig = uiStretch.relativeSize;
			}
			uiStretch.relativeSize= state ? orig*pressed:orig * normal ;
		}
	}
}
