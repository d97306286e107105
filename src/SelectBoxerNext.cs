/*
 * Starts a fight from the boxer select screen. After fetching both the select and playing scene
 * parameters, it fills the playing parameters according to the select scene type, stores them,
 * fades to black and loads the playing scene through the loading scene. Quick play refuses to
 * start if either selected boxer is locked and posts a locked-boxer event instead.
 */
using UnityEngine;
using Jalrinor.Excel;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using Jalrinor.UI;
using Jalrinor.Events;

public class SelectBoxerNext : BoxingCommand
{
	private PlayingView playingView;

	public SelectBoxerNext() : base()
	{
	}
	
	override public void Execute(Commander commander, object obj)
	{
		GameObject Player1 = goPool.Find("player1");
		GameObject Player2 = goPool.Find("player2");

		UIPlayerSelector uiPlayer1Selector = goPool.FindComponent<UIPlayerSelector>("UIPlayer1");
		UIPlayerSelector uiPlayer2Selector = goPool.FindComponent<UIPlayerSelector>("UIPlayer2");

		BoxingSceneParam.Get("BoxingSelectBoxer", delegate(SceneParam sceneParam) {
			BoxingSelectBoxerParam selectBoxerParam = sceneParam as BoxingSelectBoxerParam;

			BoxingSceneParam.Get("BoxingPlaying", delegate(SceneParam asceneParam) {
				BoxingPlayingSceneParam boxingPlayingSceneParam = asceneParam as BoxingPlayingSceneParam;

				switch(selectBoxerParam.sceneType)
				{
				case SceneType.QuickPlay:
					// Player 1 is checked first, so when both boxers are locked only player 1's is
					// reported; the return also skips OnExecuteEnd.
					if (uiPlayer1Selector.Current().boxer.Locked)
					{
						BoxerLocked(uiPlayer1Selector.Current());
						return;
					}

					if (uiPlayer2Selector.Current().boxer.Locked)
					{
						BoxerLocked(uiPlayer2Selector.Current());
						return;
					}

					boxingPlayingSceneParam.playingView = playingView;

					// Quick play takes both boxers from the selectors' current entries.
					boxingPlayingSceneParam.player1Info = uiPlayer1Selector.Current();
					boxingPlayingSceneParam.player2Info = uiPlayer2Selector.Current();
					boxingPlayingSceneParam.sceneType = selectBoxerParam.sceneType;

					SceneManager.GetInstance().SetSceneParams("BoxingPlaying", boxingPlayingSceneParam);
					BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state) {
						switch(state)
						{
						case UICommandState.Done:
							SceneManager.GetInstance().LoadLevelAsync("BoxingLoading", "BoxingPlaying", commander);
							break;
						}
					});

					break;

				case SceneType.Career:
				case SceneType.CareerLoop:
					// Career fights always use the player 1 view and record the type as Career
					// even for CareerLoop. The boxers come from the models already initialised on
					// screen, and the arena scene is looked up from the career's Scene field.
					boxingPlayingSceneParam.playingView = PlayingView.UsePlayer1;
					boxingPlayingSceneParam.player1Info 
						= Player1.GetComponent<InitializerBoxer>().boxerInfo;
					boxingPlayingSceneParam.player2Info 
						= Player2.GetComponent<InitializerBoxer>().boxerInfo;
					boxingPlayingSceneParam.sceneType = SceneType.Career;
					boxingPlayingSceneParam.career = selectBoxerParam.career;
					boxingPlayingSceneParam.scene 
						= BoxingSqlite.GetInstance().GetScene(boxingPlayingSceneParam.career.Scene);
					SceneManager.GetInstance().SetSceneParams("BoxingPlaying", boxingPlayingSceneParam);
					BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state) {
						switch(state)
						{
						case UICommandState.Done:
							SceneManager.GetInstance().LoadLevelAsync("BoxingLoading", "BoxingPlaying", commander);
							break;
						}
					});
					break;
				}
				// Any other scene type, such as FinalStats, stores nothing and only ends the
				// command.
				base.OnExecuteEnd(commander, obj);
			});
		});
	}

	/// <summary>
	/// Wraps the boxer in a LockedBoxerEvent and posts it through the event manager; it is static,
	/// so other code can raise the same event.
	/// </summary>
	public static void BoxerLocked(BoxerInfo boxerInfo)
	{
		UIHandlerLockedBoxer.LockedBoxerEvent ev = new UIHandlerLockedBoxer.LockedBoxerEvent();
		ev.boxerInfo = boxerInfo;

		EventManager.GetInstance().Post(ev);
	}
}
