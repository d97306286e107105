using Jalrinor.Ai.BehaviorTree.Nodes;

namespace Jalrinor.Ai.BehaviorTree.Tickers {

	/// <summary>
	/// The action of an ActionNode. Transition runs when another action takes over from this one.
	/// </summary>
	public abstract class Ticker {

		public abstract NodeStatus Tick(IInput input, IOutput output);

		public abstract void Transition(IInput input, IOutput output);
	}
}
