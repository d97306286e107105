// Stand-in for the Unity engine's Rigidbody: no physics.
namespace UnityEngine {
	public class Rigidbody : Component {
		public bool isKinematic { get; set; }
	}
}
