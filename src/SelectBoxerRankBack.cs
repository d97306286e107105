/*
 * Fades to black and loads the main menu through the loading scene once the fade reports Done; the
 * command ends without waiting for the fade.
 */
using UnityEngine;
using Jalrinor.Excel;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using Jalrinor.Events;

public class SelectBoxerRankBack : BoxingCommand
{
	public SelectBoxerRankBack() : base()
	{
	}
	
	override public void Execute(Commander commander, object obj)
	{
		UIRankListAdapter careerUIList = goPool.FindComponent<UIRankListAdapter>("Career");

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
