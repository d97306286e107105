namespace Jalrinor.Cs {

	/// <summary>
	/// Starts the fight tutorial's steps.
	/// </summary>
	public class PlayingTutorialInit : BoxingCommand {

		public override void Execute(Commander commander, object obj) {
			BoxingTutorialManager.GetInstance().PlayingTutorial();
			OnExecuteEnd(commander, obj);
		}
	}
}
