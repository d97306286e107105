namespace Jalrinor.Cs {

	/// <summary>
	/// Shows the options screen with the saved music and sound choices (true), or hides it (false).
	/// </summary>
	public class OptionsShow : BoxingCommand {

		private bool show;

		public OptionsShow(bool show) {
			this.show = show;
		}

		public override void Execute(Commander commander, object obj) {
			UIBoxingToggle musicToggle = goPool.FindComponent<UIBoxingToggle>("MusicToggle");
			UIBoxingToggle soundToggle = goPool.FindComponent<UIBoxingToggle>("SoundToggle");
			// While the screen is shown, a toggle's change is saved and heard at once.
			if(show) {
				uiSwitcher.Show("optionspanel");
				musicToggle.SetState(BoxingPref.GetInstance().musicOn);
				soundToggle.SetState(BoxingPref.GetInstance().soundOn);
				musicToggle.onStateChange += OnMusicChange;
				soundToggle.onStateChange += OnSoundChange;
			} else {
				musicToggle.onStateChange -= OnMusicChange;
				soundToggle.onStateChange -= OnSoundChange;
				uiSwitcher.Hide("optionspanel");
			}
			OnExecuteEnd(commander, obj);
		}

		private static void OnMusicChange(UIBoxingToggle toggle) {
			BoxingPref.GetInstance().musicOn = toggle.state;
			if(toggle.state) {
				SoundManager.GetInstance().CheckAndPlay();
			} else {
				SoundManager.GetInstance().StopMusic("m_startmenu");
			}
		}

		private static void OnSoundChange(UIBoxingToggle toggle) {
			BoxingPref.GetInstance().soundOn = toggle.state;
			if(!toggle.state) {
				SoundManager.GetInstance().StopAllEffect();
			}
		}
	}
}
