using System.Collections;

namespace Jalrinor.Cs {
	/// <summary>
	/// Runs a coroutine on the Commander and ends when it finishes.
	/// </summary>
	public class CoroutineCommand : AbsCommand {

		private IEnumerator routine;

		public CoroutineCommand(IEnumerator routine) {
			this.routine = routine;
		}

		public override void Execute(Commander commander, object obj) {
			commander.StartCoroutine(Run(commander, obj));
		}

		private IEnumerator Run(Commander commander, object obj) {
			yield return commander.StartCoroutine(routine);
			OnExecuteEnd(commander, obj);
		}
	}
}
