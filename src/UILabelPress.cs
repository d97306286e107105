/*
 * Recolours a sibling UILabel on press or hover. Either state being true sets the pressed colour
 * (black), and false restores normal (white).
 */
using UnityEngine;

public class UILabelPress : AbsUIPressChild {


	public UILabel uiLabel ;

	
	/// <summary>
	/// These are static and shared by every UILabelPress, so changing one changes them all.
	/// </summary>
	public static Color normal = Color.white ;
	public static Color pressed = Color.black  ;

	void Awake () {
		 uiLabel = GetComponent<UILabel>();
	}

	public override void UIPress(GameObject go,bool press) {
		OnState(go , press);
	}

	public override void UIHover(GameObject go,bool hover) {
		OnState(go , hover);
	}

	public void OnState(GameObject go,bool state) {
		if (uiLabel != null) {
			uiLabel.color = state ? pressed:normal ;
		}
	}
}
