/*
 * Forwards press and hover to a sibling UIImageButton, doing nothing if Awake found none.
 */
using UnityEngine;

public class UIImageButtonPress : AbsUIPressChild {

	public UIImageButton uib ;


	void Awake () {
		uib = GetComponent<UIImageButton>();
	}

	public override void UIPress(GameObject go , bool press) {
		if(uib!= null) {
			uib.OnPress(press);
		}
	}

	public override void UIHover(GameObject go , bool hover) {
		if(uib!= null) {
			uib.OnHover(hover);
		}
	}
}
