// Stand-in for the gesture library's FingerUpDetector; the game only adds it, so it does nothing.
using UnityEngine;

public class FingerUpDetector : MonoBehaviour {
}
