/*
 * Passes on every call, so an ActionNode using it always applies.
 */
namespace Jalrinor.Ai.BehaviorTree.Evaluaters {

	public class EvaluaterTRUE : Evaluater {

		public override bool Evaluate(IInput input) {
			return true;
		}
	}
}
