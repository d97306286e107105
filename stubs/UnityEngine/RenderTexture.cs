// Stand-in for the Unity engine's RenderTexture: nothing is rendered into it.
namespace UnityEngine {
	public class RenderTexture : Texture {
	}
}
