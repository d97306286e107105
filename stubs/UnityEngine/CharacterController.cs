// Stand-in for the Unity engine's CharacterController: Move translates the object (nothing collides).
namespace UnityEngine {
	public class CharacterController : Collider {
		public float radius { get; set; } = 0.5f;

		public float height { get; set; } = 2f;

		public CollisionFlags Move(Vector3 motion) {
			transform.position += motion;
			return CollisionFlags.None;
		}
	}
}
