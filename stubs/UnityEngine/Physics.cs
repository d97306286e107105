// Stand-in for the Unity engine's Physics: there's no physics, so a ray hits nothing.
namespace UnityEngine {
	public static class Physics {
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) {
			hitInfo = new RaycastHit();
			return false;
		}
	}
}
