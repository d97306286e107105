// Stand-in for the Unity engine's SerializeField attribute.
namespace UnityEngine {
	public sealed class SerializeFieldAttribute : System.Attribute {
	}
}
