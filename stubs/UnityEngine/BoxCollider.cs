// Stand-in for the Unity engine's BoxCollider: holds its box; no physics.
namespace UnityEngine {
	public class BoxCollider : Collider {
		public Vector3 size { get; set; } = Vector3.one;

		public Vector3 center { get; set; }
	}
}
