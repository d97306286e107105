/*
 * On wake, moves the anchor to 0.28 when Platform.IsFullScreenSmallIsReady is true and the adFree
 * preference is 0 or unset; otherwise it centres the anchor at 0.5.
 */
using UnityEngine;

public class ResultOffset : MonoBehaviour {

	public UIAnchor anchor;

	// Use this for initialization
	private void Awake()
	{
		if (Platform.IsFullScreenSmallIsReady () && PlayerPrefs.GetInt("adFree" , 0) == 0) {
			anchor.relativeOffset.x = 0.28f;
		} else {
			anchor.relativeOffset.x = 0.5f;
		}
	}
}
