/*
 * Sets up the boxer select screen for a career fight. It shows the select panel with the
 * championship popup and hides the lock and arrow popups and the shop panels. Once the scene
 * parameters arrive, it builds one CareerManager from the stored career, shares it with both rank
 * lists and persists it. It then puts the career's player and next opponent into both boxer models
 * and selector adapters, and sets the career label sprite last.
 */
using UnityEngine;
using System;
using Jalrinor.Excel;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using Jalrinor.Events;

public class SelectBoxerCareer : BoxingCommand
{
	public SelectBoxerCareer() : base()
	{
	}
	
	override public void Execute(Commander commander, object obj)
	{
		uiSwitcher.Show("selectboxerpanel");
		uiSwitcher.ShowPopup("championshippanel01");
		uiSwitcher.HidePopup("lock01");
		uiSwitcher.HidePopup("lock02");
		uiSwitcher.HidePopup("arrows01");
		uiSwitcher.HidePopup("arrows02");
		uiSwitcher.HidePopup("arrows03");
		uiSwitcher.HidePopup("arrows04");
		uiSwitcher.HidePopup("arrows05");
		uiSwitcher.HidePopup("arrows06");
		uiSwitcher.HidePopup("arrows07");
		uiSwitcher.HidePopup("arrows08");
		goPool.Find("buckspanel").SetActiveRecursively(false);
		goPool.Find("shopspecialpanel").SetActiveRecursively(false);

		GameObject Player1 = goPool.Find("player1");
		GameObject Player2 = goPool.Find("player2");

		UIPlayerSelector player1Selector = goPool.FindComponent<UIPlayerSelector>("UIPlayer1");
		UIPlayerSelector player2Selector = goPool.FindComponent<UIPlayerSelector>("UIPlayer2");

		SelectBoxerAdapter player1Adapter = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer1");
		SelectBoxerAdapter player2Adapter = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer2");

		BoxingSceneParam.Get("BoxingSelectBoxer", delegate(SceneParam sceneParam) {
			BoxingSelectBoxerParam boxingMainMenuParam = sceneParam as BoxingSelectBoxerParam;

			// A single manager instance is given to both the Ranks and Career lists so they
			// refresh from the same state; SelectBoxerRankNext later reads it back from the Career
			// list.
			CareerManager careerManager = new CareerManager(boxingMainMenuParam.career);

			goPool.FindComponent<UIRankListAdapter>("Ranks").careerManager = careerManager;
			goPool.FindComponent<UIRankListAdapter>("Career").careerManager = careerManager;

			goPool.FindComponent<UIRankListAdapter>("Ranks").Refresh();
			goPool.FindComponent<UIRankListAdapter>("Career").Refresh();

			BoxingSqlite.GetInstance().Update(careerManager);
			
			// Player 1 is always the career's own boxer and player 2 its next opponent.
			BoxerInfo Player1Info = careerManager.Player();
			BoxerInfo Player2Info = careerManager.NextOpponent();

			Player1.GetComponent<InitializerBoxer>().boxerInfo = Player1Info;
			Player2.GetComponent<InitializerBoxer>().boxerInfo = Player2Info;
			
			Player1.GetComponent<InitializerBoxer>().Init();
			Player2.GetComponent<InitializerBoxer>().Init();
			
			player1Adapter.info = Player1Info;
			player2Adapter.info = Player2Info;
			
			// Each adapter gets the other side's boxer as its opponent.
			player1Adapter.opponent = Player2Info;
			player2Adapter.opponent = Player1Info;

			// Only the first comma-separated entry of Icon names the sprite; for an Icon of "a,b"
			// the label uses "a".
			goPool.FindComponent<UISprite>("career_label").spriteName
				= NGUIRes.GetSpriteName(careerManager.career.Icon.Split(',')[0]);
			goPool.FindComponent<UISprite>("career_label").enabled = true;
			// The command ends only inside the callback, after the label has been set.
			base.OnExecuteEnd(commander, obj);
		});
	}
}
