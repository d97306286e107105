namespace Jalrinor.Cs {

	/// <summary>
	/// Turns the music on or off from the pause panel, and saves the choice.
	/// </summary>
	public class PlayingPauseMusic : BoxingCommand {

		public override void Execute(Commander commander, object obj) {
			UIBoxingToggle toggle = goPool.FindComponent<UIBoxingToggle>("MusicToggle");
			toggle.Toggle();
			BoxingPref.GetInstance().musicOn = toggle.state;
			OnExecuteEnd(commander, obj);
		}
	}
}
