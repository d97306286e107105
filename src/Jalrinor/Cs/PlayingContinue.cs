namespace Jalrinor.Cs {

	/// <summary>
	/// Resumes a paused fight and closes the pause panel.
	/// </summary>
	public class PlayingContinue : BoxingCommand {

		public override void Execute(Commander commander, object obj) {
			GameEvent.Post(GameEvent.GameEventType.GameContinue);
			goPool.Find("pausedpanel").SetActiveRecursively(false);
			OnExecuteEnd(commander, obj);
		}
	}
}
