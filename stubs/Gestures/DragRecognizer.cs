// Stand-in for the gesture library's DragRecognizer. A drag is the host's SendMessage("OnDrag", dragGesture) on the object.
using UnityEngine;

public class DragRecognizer : MonoBehaviour {
}
