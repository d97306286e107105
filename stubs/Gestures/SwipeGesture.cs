// Stand-in for the gesture library's SwipeGesture: what a SwipeRecognizer sends with OnSwipe.
using UnityEngine;

public class SwipeGesture {
	public Vector2 Position { get; set; }
	public Vector2 StartPosition { get; set; }
	public FingerGestures.SwipeDirection Direction { get; set; }
}
