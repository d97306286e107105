// Stand-in for NGUI's UIAnchor: places an object at a side of the camera or a container; holds its settings.
using UnityEngine;

public class UIAnchor : MonoBehaviour {
	public enum Side {
		BottomLeft, Left, TopLeft, Top, TopRight, Right, BottomRight, Bottom, Center
	}

	public Camera uiCamera;
	public GameObject container;
	public Side side = Side.Center;
	public bool runOnlyOnce = true;
	public Vector2 relativeOffset = Vector2.zero;
}
