using System;

namespace Jalrinor.Cs {

	/// <summary>
	/// Fills the achievements list when its popup opens.
	/// </summary>
	public class AchievementInit : BoxingCommand {

		private bool show;

		public AchievementInit(bool show) {
			this.show = show;
		}

		public override void Execute(Commander commander, object obj) {
			throw new NotImplementedException();
		}
	}
}
