// Stand-in for the gesture library's TapGesture: what a TapRecognizer sends with OnTap.
using UnityEngine;

public class TapGesture {
	public Vector2 Position { get; set; }
	public float ElapsedTime { get; set; }
	public RaycastHit Hit { get; set; }
}
