/*
 * Leaves boxer selection according to the stored scene type. For Career, CareerLoop and FinalStats
 * it resets the main-menu parameters to QuickPlay, fades to black and loads the main menu;
 * QuickPlay only ends the command.
 */
using UnityEngine;
using Jalrinor.Excel;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using Jalrinor.UI;


public class SelectBoxerBack : BoxingCommand
{
	public SelectBoxerBack() : base()
	{
	}
	
	override public void Execute(Commander commander, object obj)
	{
		BoxingSceneParam.Get("BoxingSelectBoxer", delegate(SceneParam sceneParam) {
			BoxingSelectBoxerParam boxingSelectBoxerParam = sceneParam as BoxingSelectBoxerParam;

			switch(boxingSelectBoxerParam.sceneType)
			{
			// QuickPlay, and any scene type not listed here, skips straight to OnExecuteEnd
			// without a scene change.
			case SceneType.QuickPlay:
				break;

			case SceneType.Career:
			case SceneType.CareerLoop:
			case SceneType.FinalStats:
				BoxingSceneParam.Get("BoxingMainMenu", delegate(SceneParam asceneParam) {
					BoxingMainMenuParam boxingMainMenuParam = asceneParam as BoxingMainMenuParam;

					boxingMainMenuParam.sceneType = SceneType.QuickPlay;
					SceneManager.GetInstance().SetSceneParams("BoxingMainMenu", boxingMainMenuParam);
					BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state) {
						switch(state)
						{
						case UICommandState.Done:
							SceneManager.GetInstance().LoadLevelAsync("BoxingLoading", "BoxingMainMenu", commander);
							break;
						}
					});
				});
				break;
			}
            // This runs in the outer callback, so for the career types the command ends before the
            // nested fetch and fade have finished.
            base.OnExecuteEnd(commander, obj);
		});
	}
}
