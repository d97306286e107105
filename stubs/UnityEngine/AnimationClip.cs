// Stand-in for the Unity engine's AnimationClip: a blank clip of a fixed length (no art, no events).
namespace UnityEngine {
	public class AnimationClip : Object {
		public float length { get; internal set; } = 1f;
	}
}
