using Jalrinor.Ai.BehaviorTree.Evaluaters;
using Jalrinor.Ai.BehaviorTree.Tickers;

namespace Jalrinor.Ai.BehaviorTree.Nodes {

	/// <summary>
	/// A leaf: the evaluater decides whether it applies, then the ticker (if any) acts. When the
	/// acting ticker differs from the last one, the last one's Transition runs first.
	/// </summary>
	public class ActionNode : Node {

		private Evaluater evaluater;
		private Ticker ticker;

		public ActionNode(Evaluater evaluater, Ticker ticker = null) {
			this.evaluater = evaluater;
			this.ticker = ticker;
		}

		internal override NodeStatus Tick(RootNode root, IInput input, IOutput output) {
			if (!evaluater.Evaluate(input)) {
				return NodeStatus.FAILURE;
			}
			if (ticker == null) {
				return NodeStatus.SUCCESS;
			}
			if (root.lastTicker != ticker) {
				if (root.lastTicker != null) {
					root.lastTicker.Transition(input, output);
				}
				root.lastTicker = ticker;
			}
			return ticker.Tick(input, output);
		}
	}
}
