/*
 * Shows or hides the final stats panel according to the flag given at construction. When showing,
 * it waits for the boxer-select scene parameters, then hides the championship and lock popups and
 * the shop panels, assigns both players' boxer info, fills each player's stats view and
 * initialises both boxer models.
 */
using UnityEngine;
using Jalrinor.Excel;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;


public class FinalStatsShow : BoxingCommand
{
    private bool show;

	public FinalStatsShow(bool show) : base()
	{
        this.show = show;
	}
	
	override public void Execute(Commander commander, object obj)
	{
        if (show)
        {
			GameObject Player1 = goPool.Find("player1");
			GameObject Player2 = goPool.Find("player2");

			RoundStatsAdapter.RoundStatsViewHolder player1Stats = goPool.FindComponent<FinalStatsAdapter>("FinalStats").player1Stats;
			RoundStatsAdapter.RoundStatsViewHolder player2Stats = goPool.FindComponent<FinalStatsAdapter>("FinalStats").player2Stats;

			BoxingSceneParam.Get("BoxingSelectBoxer", delegate(SceneParam sceneParam) {
				BoxingSelectBoxerParam selectBoxerParam = sceneParam as BoxingSelectBoxerParam;

				uiSwitcher.Show("finalstatspanel");
	            uiSwitcher.HidePopup("championshippanel01");
	            uiSwitcher.HidePopup("lock01");
	            uiSwitcher.HidePopup("lock02");

	            goPool.Find("buckspanel").SetActiveRecursively(false);
	            goPool.Find("shopspecialpanel").SetActiveRecursively(false);

				Player1.GetComponent<InitializerBoxer>().boxerInfo = selectBoxerParam.player1Info;
				Player2.GetComponent<InitializerBoxer>().boxerInfo = selectBoxerParam.player2Info;

				// Each view gets its own stats first and the opponent's second: player 1 uses
				// playerStats[0] against [1], and player 2 uses [1] against [0].
				RoundStatsAdapter.SetView(player1Stats, selectBoxerParam.roundStats.playerStats[0]
					, selectBoxerParam.roundStats.playerStats[1], selectBoxerParam.player1Info);
				RoundStatsAdapter.SetView(player2Stats, selectBoxerParam.roundStats.playerStats[1]
					, selectBoxerParam.roundStats.playerStats[0], selectBoxerParam.player2Info);

				// Init is called only after boxerInfo has been set on both models.
				Player1.GetComponent<InitializerBoxer>().Init();
				Player2.GetComponent<InitializerBoxer>().Init();

				base.OnExecuteEnd(commander, obj);
			});
        }
        else
        {
			// Hiding needs no scene parameters, so the command ends at once.
			uiSwitcher.Hide("finalstatspanel");
	        base.OnExecuteEnd(commander, obj);
        }
    }
}
