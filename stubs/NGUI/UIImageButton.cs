// Stand-in for NGUI's UIImageButton: swaps the sprite below it between normal, hover and pressed names.
using UnityEngine;

public class UIImageButton : MonoBehaviour {
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;
	public string disabledSprite;

	void Show(string spriteName) {
		UISprite target = GetComponentInChildren<UISprite>();
		if (target != null && !string.IsNullOrEmpty(spriteName)) target.spriteName = spriteName;
	}

	public void OnHover(bool isOver) {
		if (enabled) Show(isOver ? hoverSprite : normalSprite);
	}

	public void OnPress(bool pressed) {
		if (enabled) Show(pressed ? pressedSprite : normalSprite);
	}
}
