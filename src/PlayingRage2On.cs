/// <summary>
/// Lights the opponent's rage punch icon.
/// </summary>
public class PlayingRage2On : BoxingCommand {

	public override void Execute(Commander commander, object obj) {
		goPool.Find("ragefire02").SetActiveRecursively(true);
		goPool.Find("flame02").SetActiveRecursively(true);
		SoundManager.GetInstance().PlayEffect("fx_rage_full");
		OnExecuteEnd(commander, obj);
	}
}
