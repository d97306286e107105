using UnityEngine;
using Jalrinor.Scenes;

/// <summary>
/// Starts the paused fight over: the playing scene is loaded again with the same parameters.
/// </summary>
public class PlayingRestart : BoxingCommand {

	public override void Execute(Commander commander, object obj) {
		Time.timeScale = 1.0f;
		BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state) {
			if (UICommandState.OnEnd == state) {
				SceneManager.GetInstance().LoadLevelAsync("BoxingLoading", BoxingScene.BoxingPlaying, commander);
			}
		});
		OnExecuteEnd(commander, obj);
	}
}
