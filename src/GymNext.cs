/*
 * Moves from the gym to the boxer scene. It marks that scene's parameters as Gym, fades to black,
 * and loads through BoxingLoading; unlike GymHome, it leaves Time.timeScale unchanged.
 */
using UnityEngine;
using Jalrinor.Scenes;

// Go to Boxers from Gym
public class GymNext : BoxingCommand {

    public override void Execute(Commander commander, System.Object obj) {
        
        BoxingSceneParam.Get("BoxingBoxer", delegate(SceneParam sceneParam) {

            // Update scene params
            BoxingBoxerSceneParam newParams = sceneParam as BoxingBoxerSceneParam;
            newParams.sceneType = SceneType.Gym;
            // The parameters are stored before the fade starts, so they are ready when BoxingBoxer
            // loads.
            SceneManager.GetInstance().SetSceneParams("BoxingBoxer", newParams);

            // Transition
            BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state) {
                if (UICommandState.OnEnd == state) {
                    // OnExecuteEnd below runs as soon as the fade starts, before this load.
                    SceneManager.GetInstance().LoadLevelAsync("BoxingLoading", "BoxingBoxer", commander);
                }
            });

            // Call super methods
            base.OnExecuteEnd(commander, obj);
        });
    }
}
