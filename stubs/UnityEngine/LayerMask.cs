// Stand-in for the Unity engine's LayerMask: the project's layer table (Unity's built-in layers, then those named in R.Layer).
namespace UnityEngine {
	public struct LayerMask {
		static readonly string[] layers = {
			"Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "",
			"Player1", "Player2", "GenerateTexture", "", "", "", "", "",
			"", "", "", "", "", "UI_21", "UI_22", "UI_23",
			"UI_24", "UI_25", "UI_26", "UI_27", "UI_28", "UI_29", "UI_30", "UI_31"
		};

		public static int NameToLayer(string layerName) {
			return string.IsNullOrEmpty(layerName) ? -1 : System.Array.IndexOf(layers, layerName);
		}
	}
}
