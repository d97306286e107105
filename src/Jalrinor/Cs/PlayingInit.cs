namespace Jalrinor.Cs {

	/// <summary>
	/// Starts a fight: sets the boxers up (GameInit), then player 1's showtime, which goes on to
	/// GameStart.
	/// </summary>
	public class PlayingInit : BoxingCommand {

		public override void Execute(Commander commander, object obj) {
			GameEvent.Post(GameEvent.GameEventType.GameInit);
			GameEvent.Post(GameEvent.GameEventType.ShowTimePlayer1);
			OnExecuteEnd(commander, obj);
		}
	}
}
