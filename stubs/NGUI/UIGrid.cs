// Stand-in for NGUI's UIGrid: lays out its active children in cells, in name order.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : UIWidgetContainer {
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public int maxPerLine;

	public void Reposition() {
		var list = new List<Transform>();
		for (int i = 0; i < transform.childCount; i++) {
			Transform child = transform.GetChild(i);
			if (NGUITools.GetActive(child.gameObject)) list.Add(child);
		}
		list.Sort((a, b) => string.Compare(a.name, b.name));
		int x = 0, y = 0;
		foreach (Transform t in list) {
			t.localPosition = new Vector3(cellWidth * x, -cellHeight * y, t.localPosition.z);
			if (++x >= maxPerLine && maxPerLine > 0) {
				x = 0;
				y++;
			}
		}
	}
}
