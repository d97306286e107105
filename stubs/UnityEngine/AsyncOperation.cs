// Stand-in for the Unity engine's AsyncOperation: a scene load or unload that ends at a frame's end.
namespace UnityEngine {
	public class AsyncOperation : YieldInstruction {
		public bool isDone { get; internal set; }

		public float progress { get; internal set; }
	}
}
