/*
 * Shows the next-ranks panel for a continuing career and fills the Career rank list and both
 * boxers from the stored career. Unlike the other commands, it reads the scene parameters
 * synchronously through the one-argument Get.
 */
using UnityEngine;
using System.Collections.Generic;
using Jalrinor.Excel;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;


public class SelectBoxerCareerLoop : BoxingCommand
{
	public SelectBoxerCareerLoop() : base()
	{
	}
	
	override public void Execute(Commander commander, object obj)
	{
		uiSwitcher.Show("rankspanelnext");
		uiSwitcher.HidePopup("championshippanel01");
		uiSwitcher.HidePopup("lock01");
		uiSwitcher.HidePopup("lock02");
		goPool.Find("buckspanel").SetActiveRecursively(false);
		goPool.Find("shopspecialpanel").SetActiveRecursively(false);

		BoxingSelectBoxerParam boxingSelectBoxerParam
			= BoxingSceneParam.Get("BoxingSelectBoxer") as BoxingSelectBoxerParam;

		// Run receives one delegate that builds the stat list from its own CareerManager and
		// another that puts the result into the Career list and resets it; the rest of this method
		// does not wait for the second delegate.
		YxThreadHandler.GetInstance().Run(delegate {
			CareerManager statsCareerManager = new CareerManager(boxingSelectBoxerParam.career);
			return statsCareerManager.GetStatInfos();
		}, delegate(List<CareerManager.StatInfo> result) {
			UIRankListAdapter careerUIList = goPool.FindComponent<UIRankListAdapter>("Career");
			careerUIList.Items = result;
			careerUIList.Reset();
		});

		// A second manager on the same career is persisted and supplies player 1 as the career
		// boxer and player 2 as the next opponent.
		CareerManager careerManager = new CareerManager(boxingSelectBoxerParam.career);
		BoxingSqlite.GetInstance().Update(careerManager);

		BoxerInfo Player1Info = careerManager.Player();
		BoxerInfo Player2Info = careerManager.NextOpponent();

		GameObject Player1 = goPool.Find("player1");
		GameObject Player2 = goPool.Find("player2");

		UIPlayerSelector player1Selector = goPool.FindComponent<UIPlayerSelector>("UIPlayer1");
		UIPlayerSelector player2Selector = goPool.FindComponent<UIPlayerSelector>("UIPlayer2");

		SelectBoxerAdapter player1Adapter = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer1");
		SelectBoxerAdapter player2Adapter = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer2");

		Player1.GetComponent<InitializerBoxer>().boxerInfo = Player1Info;
		Player2.GetComponent<InitializerBoxer>().boxerInfo = Player2Info;

		Player1.GetComponent<InitializerBoxer>().Init();
		Player2.GetComponent<InitializerBoxer>().Init();

		// Each adapter's info is its own boxer and its opponent is the other one.
		player1Adapter.info = Player1Info;
		player2Adapter.info = Player2Info;

		player1Adapter.opponent = Player2Info;
		player2Adapter.opponent = Player1Info;

		base.OnExecuteEnd(commander, obj);
	}
}
