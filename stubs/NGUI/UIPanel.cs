// Stand-in for NGUI's UIPanel: the container that batches and clips the widgets below it.
using UnityEngine;

public class UIPanel : MonoBehaviour {
}
