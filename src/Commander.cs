using System;
using Jalrinor.Cs;

/// <summary>
/// Runs commands at once, without waiting for others to end; also the coroutine host of commands.
/// </summary>
public class Commander : SingletonScript<Commander> {

	public void Execute(AbsCommand command) {
		command.Execute(this, null);
	}

	public void Execute(Type command) {
		Execute((AbsCommand)Activator.CreateInstance(command));
	}

	/// <summary>
	/// Each command starts when the one before it calls OnExecuteEnd.
	/// </summary>
	public void ExecuteCommandQueue(params AbsCommand[] commands) {
		ExecuteFrom(commands, 0);
	}

	private void ExecuteFrom(AbsCommand[] commands, int index) {
		if(index >= commands.Length) {
			return;
		}
		AbsCommand command = commands[index];
		command.onEnd = () => ExecuteFrom(commands, index + 1);
		Execute(command);
	}
}
