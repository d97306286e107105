// Stand-in for NGUI's UIWidget: the base of drawn UI elements; holds its colour and alpha, draws nothing.
using UnityEngine;

public class UIWidget : MonoBehaviour {
	public Color color = Color.white;

	public float alpha {
		get { return color.a; }
		set { color.a = value; }
	}
}
