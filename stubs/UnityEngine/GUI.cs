// Stand-in for the Unity engine's immediate-mode GUI: draws nothing (OnGUI is never called).
namespace UnityEngine {
	public static class GUI {
		public delegate void WindowFunction(int id);

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) {
			return clientRect;
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) {
		}
	}
}
