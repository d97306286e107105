/*
 * Prepares boxer selection by hiding the shop and locked popups. It then reads the scene
 * parameters and runs the quick play or career variant of the selection command.
 */
using UnityEngine;
using Jalrinor.Scenes;

public class SelectBoxer : BoxingCommand
{
    public SelectBoxer() { }

    public override void Execute(Commander commander, System.Object obj)
    {
      goPool.Find("buckspanel").SetActiveRecursively(false);
      goPool.Find("shopspecialpanel").SetActiveRecursively(false);
      uiSwitcher.HidePopup("lockedboxerpanel");
      uiSwitcher.HidePopup("ringlockedpanel");

      BoxingSceneParam.Get("BoxingSelectBoxer", (sceneParam) => {
          BoxingSelectBoxerParam bsbSceneParam = sceneParam as BoxingSelectBoxerParam;
          // CareerLoop shares the career command; any other scene type runs no sub-command, yet
          // completion is still reported.
          switch(bsbSceneParam.sceneType) {
            case SceneType.QuickPlay:
              commander.Execute(new SelectBoxerQuickPlay());
            break;

            case SceneType.Career:
            case SceneType.CareerLoop:
              commander.Execute(new SelectBoxerCareer());
            break;
          }

          OnExecuteEnd(commander, obj);
      });
    }
}
