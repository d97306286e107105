// Stand-in for NGUI's UIScrollView: a draggable panel; nothing is drawn or dragged here, so its calls change nothing.
using UnityEngine;

public class UIScrollView : MonoBehaviour {
	public bool RestrictWithinBounds(bool instant) {
		return false;
	}

	public void UpdateScrollbars(bool recalculateBounds) {
	}

	public void SetDragAmount(float x, float y, bool updateScrollbars) {
	}
}
