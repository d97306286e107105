// Stand-in for the gesture library's TapRecognizer. Nothing is touched here: a tap is the host's
// SendMessage("OnTap", tapGesture) on the object, as the recognizer would send it.
using UnityEngine;

public class TapRecognizer : MonoBehaviour {
}
