// Stand-in for the Unity engine's MeshRenderer.
namespace UnityEngine {
	public class MeshRenderer : Renderer {
	}
}
