// Stand-in for the Unity engine's RaycastHit: nothing is ever hit.
namespace UnityEngine {
	public struct RaycastHit {
		public Transform transform {
			get { return null; }
		}
	}
}
