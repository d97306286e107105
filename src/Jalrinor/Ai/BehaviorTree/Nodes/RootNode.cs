using Jalrinor.Ai.BehaviorTree.Tickers;

namespace Jalrinor.Ai.BehaviorTree.Nodes {

	/// <summary>
	/// The top of a tree. It remembers the ticker that ran last, so an action can tell the previous
	/// one that it has been left.
	/// </summary>
	public class RootNode {

		private Node child;
		internal Ticker lastTicker;

		public RootNode(Node child) {
			this.child = child;
		}

		public NodeStatus Tick(IInput input, IOutput output) {
			return child.Tick(this, input, output);
		}
	}
}
