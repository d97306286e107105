// Stand-in for NGUI's UIStretch: sizes an object relative to the camera or a container; holds its settings.
using UnityEngine;

public class UIStretch : MonoBehaviour {
	public enum Style {
		None, Horizontal, Vertical, Both, BasedOnHeight
	}

	public Camera uiCamera;
	public GameObject container;
	public Style style = Style.None;
	public bool runOnlyOnce = true;
	public Vector2 relativeSize = Vector2.one;
}
