// Stand-in for the Unity engine's Collider: holds its values; no physics.
namespace UnityEngine {
	public class Collider : Component {
		public bool enabled { get; set; } = true;
	}
}
