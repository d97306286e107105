/*
 * Returns from the gym to the main menu. It gets the BoxingMainMenu scene parameters, sets
 * QuickPlay, then fades to black and loads through the BoxingLoading scene.
 */
using UnityEngine;
using Jalrinor.Scenes;

// Go to Main Menu from Gym
public class GymHome : BoxingCommand {

    /// <summary>
    /// All the work runs inside the callback from BoxingSceneParam.Get, so nothing changes until
    /// the parameters arrive.
    /// </summary>
    public override void Execute(Commander commander, System.Object obj) {

        BoxingSceneParam.Get("BoxingMainMenu", delegate(SceneParam sceneParam) {

            // Unity time
            Time.timeScale = 1.0f;

            // Update scene params
            BoxingMainMenuParam newParams = sceneParam as BoxingMainMenuParam;
            // If the parameters are not a BoxingMainMenuParam, the `as` cast gives null and this
            // line throws.
            newParams.sceneType = SceneType.QuickPlay;
            SceneManager.GetInstance().SetSceneParams("BoxingMainMenu", newParams);

            // Transition
            BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state) {
                if (UICommandState.OnEnd == state) {
                    // The level loads only once the black fade reports OnEnd.
                    SceneManager.GetInstance().LoadLevelAsync("BoxingLoading", "BoxingMainMenu", commander);
                }
            });

            // Call super methods
            base.OnExecuteEnd(commander, obj);
        });
    }
}
