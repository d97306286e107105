// Stand-in for the Unity engine's HideInInspector attribute.
namespace UnityEngine {
	public sealed class HideInInspectorAttribute : System.Attribute {
	}
}
