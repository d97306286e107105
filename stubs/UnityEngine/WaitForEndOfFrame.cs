// Stand-in for the Unity engine's WaitForEndOfFrame: resumes after LateUpdate of the same frame.
namespace UnityEngine {
	public sealed class WaitForEndOfFrame : YieldInstruction {
	}
}
