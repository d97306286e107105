/// <summary>
/// A unit of game or UI work run by the Commander. OnExecuteEnd marks its end; a command that
/// never calls it only holds up a queue it is part of.
/// </summary>
public abstract class AbsCommand {

	// Set by Commander.ExecuteCommandQueue: starts the next command of the queue.
	internal System.Action onEnd;

	public abstract void Execute(Commander commander, object obj);

	protected void OnExecuteEnd(Commander commander, object obj) {
		System.Action next = onEnd;
		onEnd = null;
		if(next != null) {
			next();
		}
	}
}
