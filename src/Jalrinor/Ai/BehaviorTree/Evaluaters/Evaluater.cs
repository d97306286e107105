namespace Jalrinor.Ai.BehaviorTree.Evaluaters {

	/// <summary>
	/// Decides whether an ActionNode applies.
	/// </summary>
	public abstract class Evaluater {

		public abstract bool Evaluate(IInput input);
	}
}
