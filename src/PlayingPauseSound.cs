/// <summary>
/// Turns the sound effects on or off from the fight's pause panel, and saves the choice.
/// </summary>
public class PlayingPauseSound : BoxingCommand {

	public override void Execute(Commander commander, object obj) {
		UIBoxingToggle toggle = goPool.FindComponent<UIBoxingToggle>("SoundToggle");
		toggle.Toggle();
		BoxingPref.GetInstance().soundOn = toggle.state;
		if (!toggle.state) {
			SoundManager.GetInstance().StopAllEffect();
		}
		OnExecuteEnd(commander, obj);
	}
}
