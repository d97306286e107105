// Stand-in for the Unity engine's Renderer: holds its values, draws nothing. material and sharedMaterial are one blank material.
namespace UnityEngine {
	public class Renderer : Component {
		Material mat;

		public bool enabled { get; set; } = true;

		public Material sharedMaterial {
			get { return mat ?? (mat = new Material { name = name }); }
			set { mat = value; }
		}

		public Material material {
			get { return sharedMaterial; }
			set { mat = value; }
		}
	}
}
