/*
 * Fades to black and, once the fade reports Done, loads the main menu through the loading scene;
 * OnExecuteEnd runs right away rather than after the fade.
 */
using UnityEngine;
using Jalrinor.Excel;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using Jalrinor.Events;

public class FinalStatsBack : BoxingCommand
{
	public FinalStatsBack() : base()
	{
	}
	
	override public void Execute(Commander commander, object obj)
	{
		BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state) {
			switch(state)
			{
			case UICommandState.Done:
				SceneManager.GetInstance().LoadLevelAsync("BoxingLoading", "BoxingMainMenu", commander);
				break;
			}
		});

		base.OnExecuteEnd(commander, obj);
	}
}
