// Stand-in for the Unity engine's Texture: a blank picture.
namespace UnityEngine {
	public class Texture : Object {
	}
}
