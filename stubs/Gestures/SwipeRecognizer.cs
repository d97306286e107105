// Stand-in for the gesture library's SwipeRecognizer. A swipe is the host's SendMessage("OnSwipe", swipeGesture) on the object.
using UnityEngine;

public class SwipeRecognizer : MonoBehaviour {
	public float MinVelocity = 150f;
}
