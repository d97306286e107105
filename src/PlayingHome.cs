using UnityEngine;
using Jalrinor.Scenes;

/// <summary>
/// Leaves a paused fight for the main menu (quick play), as GymHome does from the gym.
/// </summary>
public class PlayingHome : BoxingCommand {

	public override void Execute(Commander commander, object obj) {
		BoxingSceneParam.Get("BoxingMainMenu", delegate(SceneParam sceneParam) {
			Time.timeScale = 1.0f;

			BoxingMainMenuParam newParams = sceneParam as BoxingMainMenuParam;
			newParams.sceneType = SceneType.QuickPlay;
			SceneManager.GetInstance().SetSceneParams("BoxingMainMenu", newParams);

			BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state) {
				if (UICommandState.OnEnd == state) {
					SceneManager.GetInstance().LoadLevelAsync("BoxingLoading", "BoxingMainMenu", commander);
				}
			});
			OnExecuteEnd(commander, obj);
		});
	}
}
