namespace Jalrinor.Cs {

	/// <summary>
	/// Shows (true) or hides (false) the career map.
	/// </summary>
	public class CareerShow : BoxingCommand {

		private bool show;

		public CareerShow(bool show) {
			this.show = show;
		}

		public override void Execute(Commander commander, object obj) {
			// CareerAdapter hides the gallery once it is filled, so it is switched with the panel.
			if(show) {
				uiSwitcher.Show("careermappanel");
				uiSwitcher.Show("career_uigallery");
			} else {
				uiSwitcher.Hide("career_uigallery");
				uiSwitcher.Hide("careermappanel");
			}
			OnExecuteEnd(commander, obj);
		}
	}
}
