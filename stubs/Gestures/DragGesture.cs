// Stand-in for the gesture library's DragGesture: what a DragRecognizer sends with OnDrag.
using UnityEngine;

public class DragGesture {
	public Vector2 Position { get; set; }
	public Vector2 StartPosition { get; set; }
	public Vector2 DeltaMove { get; set; }
}
