// Stand-in for the Unity engine's TouchScreenKeyboardType.
namespace UnityEngine {
	public enum TouchScreenKeyboardType {
		Default = 0,
		NamePhonePad = 6
	}
}
