namespace Jalrinor.Ai.BehaviorTree.Nodes {

	/// <summary>
	/// Ticks its children in order and succeeds with the first that succeeds.
	/// </summary>
	public class SelectorNode : Node {

		private Node[] children;

		public SelectorNode(params Node[] children) {
			this.children = children;
		}

		internal override NodeStatus Tick(RootNode root, IInput input, IOutput output) {
			foreach (Node child in children) {
				if (child.Tick(root, input, output) == NodeStatus.SUCCESS) {
					return NodeStatus.SUCCESS;
				}
			}
			return NodeStatus.FAILURE;
		}
	}
}
