// Stand-in for the Unity engine's AddComponentMenu attribute.
namespace UnityEngine {
	public sealed class AddComponentMenuAttribute : System.Attribute {
		public AddComponentMenuAttribute(string menuName) {
		}
	}
}
