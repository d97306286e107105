/// <summary>
/// Turns the sound effects on or off from a pause panel (fight or gym), and saves the choice.
/// </summary>
public class PlayingPauseSound : BoxingCommand {

	public override void Execute(Commander commander, object obj) {
		UIBoxingToggle toggle = goPool.FindComponent<UIBoxingToggle>("SoundToggle");
		toggle.Toggle();
		BoxingPref.GetInstance().soundOn = toggle.state;

		// As in GymPauseSound: the squat's breathing comes back on; off stops every effect.
		ExerciseAdapter exerciseAdapter = goPool.FindComponent<ExerciseAdapter>("_UI");
		if (toggle.state && exerciseAdapter != null && exerciseAdapter.gymExercise is GymSquat) {
			SoundManager.GetInstance().PlayEffect("fx_breath");
		} else if (!toggle.state) {
			SoundManager.GetInstance().StopAllEffect();
		}
		OnExecuteEnd(commander, obj);
	}
}
