// Stand-in for the Unity engine's TouchScreenKeyboard: no keyboard shows; the host (or a test) types into the one opened last.
namespace UnityEngine {
	public class TouchScreenKeyboard {
		static TouchScreenKeyboard opened;

		public string text { get; set; }

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType) {
			return opened = new TouchScreenKeyboard { text = text };
		}

		// The host's control: the text the user has typed so far.
		public static void Type(string text) {
			opened.text = text;
		}
	}
}
