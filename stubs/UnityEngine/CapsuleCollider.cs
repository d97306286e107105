// Stand-in for the Unity engine's CapsuleCollider: no physics.
namespace UnityEngine {
	public class CapsuleCollider : Collider {
	}
}
