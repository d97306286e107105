using Jalrinor.Cs;

/// <summary>
/// Fills the choose-your-fighter screen from the player's record: the name panel comes in (the flag
/// panel waits for ChooseNation) beside the boxer, who wears the player's stored looks.
/// </summary>
public class InitPlayerInfo : BoxingCommand {

	public override void Execute(Commander commander, object obj) {
		uiSwitcher.HidePopup("flagpanel01");
		uiSwitcher.ShowPopup("namepanel01");
		BoxingUIEpic.RunUICommand("namepanel01", "ch_panelIn");
		SingletonScript<Commander>.GetInstance().Execute(new InitBoxerInfo("player1", BoxingSqlite.GetInstance().GetPlayerInfo()));
		OnExecuteEnd(commander, obj);
	}
}
