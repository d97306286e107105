// Stand-in for NGUI's UITable: lays out its active children one under another, in name order. Nothing is drawn, so every child counts as one unit tall.
using System.Collections.Generic;
using UnityEngine;

public class UITable : UIWidgetContainer {
	public void Reposition() {
		var list = new List<Transform>();
		for (int i = 0; i < transform.childCount; i++) {
			Transform child = transform.GetChild(i);
			if (NGUITools.GetActive(child.gameObject)) list.Add(child);
		}
		list.Sort((a, b) => string.Compare(a.name, b.name));
		for (int i = 0; i < list.Count; i++)
			list[i].localPosition = new Vector3(0f, -i, list[i].localPosition.z);
	}
}
