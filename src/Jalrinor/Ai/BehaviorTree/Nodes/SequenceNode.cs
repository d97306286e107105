namespace Jalrinor.Ai.BehaviorTree.Nodes {

	/// <summary>
	/// Ticks its children in order and fails at the first that fails.
	/// </summary>
	public class SequenceNode : Node {

		private Node[] children;

		public SequenceNode(params Node[] children) {
			this.children = children;
		}

		internal override NodeStatus Tick(RootNode root, IInput input, IOutput output) {
			foreach (Node child in children) {
				if (child.Tick(root, input, output) != NodeStatus.SUCCESS) {
					return NodeStatus.FAILURE;
				}
			}
			return NodeStatus.SUCCESS;
		}
	}
}
