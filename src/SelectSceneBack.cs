/*
 * Returns to the main menu. It sets the scene type to QuickPlay in the main menu parameters, fades
 * to black, and then loads the menu through the loading scene.
 */
using UnityEngine;
using Jalrinor.Events;
using Jalrinor.Scenes;
using Jalrinor.Cs;

public class SelectSceneBack : BoxingCommand
{
    public SelectSceneBack() { }

    public override void Execute(Commander commander, System.Object obj)
    {
        BoxingSceneParam.Get("BoxingMainMenu", (sceneParam) => {
          BoxingMainMenuParam sceneParamInternal = sceneParam as BoxingMainMenuParam;
          sceneParamInternal.sceneType = SceneType.QuickPlay;
          SceneManager.GetInstance().SetSceneParams("BoxingMainMenu", sceneParamInternal);

          // The load waits for the fade's End state, while completion is reported right after the
          // fade starts.
          BoxingUIEpic.RunUICommand("black", "blackIn", (UICommandState state) => {
               switch(state) {
                    case UICommandState.End:
                        SceneManager.GetInstance().LoadLevelAsync("BoxingLoading", "BoxingMainMenu", commander);
                    break;
               }
          });
          OnExecuteEnd(commander, obj);
        });
    }
}
