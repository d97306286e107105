// Stand-in for the Unity engine's ExecuteInEditMode attribute.
namespace UnityEngine {
	public sealed class ExecuteInEditModeAttribute : System.Attribute {
	}
}
