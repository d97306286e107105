/*
 * Fades a sibling UIWidget on press or hover. Either state being true sets alpha to pressed (0.5),
 * and false restores normal (1).
 */
using UnityEngine;

public class UIAlphaPress : AbsUIPressChild {

	public UIWidget uiWidget ;

	/// <summary>
	/// These are static, so changing either value affects every UIAlphaPress at once.
	/// </summary>
	public static float normal = 1f ;
	public static float pressed = 0.5f  ;

	void Awake () {
		 uiWidget = GetComponent<UIWidget>();
	}

	public override void UIPress(GameObject go,bool press) {
		OnState(go , press);
	}
	public override void UIHover(GameObject go,bool hover) {
		OnState(go , hover);
	}

	public void OnState(GameObject go,bool state) {
		if (uiWidget != null) {
			uiWidget.alpha = state ? pressed:normal ;
		}
	}
}
