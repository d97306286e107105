/*
 * What a node's tick returns; sequences and selectors stop or continue on it.
 */
namespace Jalrinor.Ai.BehaviorTree.Nodes {

	public enum NodeStatus {
		SUCCESS,
		FAILURE
	}
}
