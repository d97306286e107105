// Stand-in for the Unity engine's Material: holds its values, draws nothing.
using System.Collections.Generic;

namespace UnityEngine {
	public class Material : Object {
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public Color color { get; set; } = Color.white;

		public Texture mainTexture { get; set; }

		public void SetFloat(string propertyName, float value) {
			floats[propertyName] = value;
		}
	}
}
