/// <summary>
/// Lights the player's rage punch icon.
/// </summary>
public class PlayingRage1On : BoxingCommand {

	public override void Execute(Commander commander, object obj) {
		// As the rage punch tutorial lights it: the fire icon and its flame; RagePunchController spins it.
		goPool.Find("ragefire01").SetActiveRecursively(true);
		goPool.Find("flame01").SetActiveRecursively(true);
		SoundManager.GetInstance().PlayEffect("fx_rage_full");
		OnExecuteEnd(commander, obj);
	}
}
