// Stand-in for NGUI's UIWidgetContainer: the base of layout components (grids, tables).
using UnityEngine;

public class UIWidgetContainer : MonoBehaviour {
}
