// Stand-in for the Unity engine's CollisionFlags.
namespace UnityEngine {
	public enum CollisionFlags {
		None = 0
	}
}
