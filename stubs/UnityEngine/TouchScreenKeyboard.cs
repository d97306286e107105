// Stand-in for the Unity engine's TouchScreenKeyboard: no keyboard shows; the text stays what it was opened with.
namespace UnityEngine {
	public class TouchScreenKeyboard {
		public string text { get; set; }

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType) {
			return new TouchScreenKeyboard { text = text };
		}
	}
}
