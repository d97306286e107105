// Stand-in for the gesture library's FingerDownDetector; the game only adds it, so it does nothing.
using UnityEngine;

public class FingerDownDetector : MonoBehaviour {
}
