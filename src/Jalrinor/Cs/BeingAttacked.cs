namespace Jalrinor.Cs {

	/// <summary>
	/// The fight screen's reaction to any landed punch.
	/// </summary>
	public class BeingAttacked : BoxingCommand {

		public override void Execute(Commander commander, object obj) {
			goPool.FindComponent<CameraShake>("playing_camera").Shake();
			OnExecuteEnd(commander, obj);
		}
	}
}
