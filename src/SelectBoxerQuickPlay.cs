/*
 * Sets up the boxer select screen for quick play. It activates the select panel, hides the
 * championship popup, moves player 2's selector to an unlocked boxer and loads both current boxers
 * into the models and adapters. It then shows a lock popup for each locked boxer and enables the
 * arrow sprites and colliders.
 */
using UnityEngine;
using Jalrinor.Excel;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using Jalrinor.Events;

public class SelectBoxerQuickPlay : BoxingCommand
{

	public SelectBoxerQuickPlay() : base()
	{
	}

	override public void Execute(Commander commander, object obj)
	{
		goPool.Find("selectboxerpanel").SetActiveRecursively(true);

		uiSwitcher.HidePopup("championshippanel01");

		GameObject Player1 = goPool.Find("player1");
		GameObject Player2 = goPool.Find("player2");

		goPool.FindComponent<RenderBoxer>("RenderBoxer1").setLocked = true;
		goPool.FindComponent<RenderBoxer>("RenderBoxer2").setLocked = true;

		UIPlayerSelector uiPlayer1Selector = goPool.FindComponent<UIPlayerSelector>("UIPlayer1");
		UIPlayerSelector uiPlayer2Selector = goPool.FindComponent<UIPlayerSelector>("UIPlayer2");

		// Scans player 2's list from the last item down and stops at the first unlocked boxer, so
		// player 2 starts on the highest-index unlocked one; with locks [no, no, yes] it lands on
		// index 1. If every boxer is locked, the selector stays where it was.
		for(int i = uiPlayer2Selector.Items.Count - 1 ; i >= 0 ; --i)
		{
			if(!uiPlayer2Selector.GetItem(i).boxer.Locked)
			{
				uiPlayer2Selector.Goto(i);
				break;
			}
		}

		SelectBoxerAdapter player1Adapter = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer1");
		SelectBoxerAdapter player2Adapter = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer2");

		// The selectors must already be positioned here, because every assignment below reads
		// Current.
		Player1.GetComponent<InitializerBoxer>().boxerInfo = uiPlayer1Selector.Current();
		Player2.GetComponent<InitializerBoxer>().boxerInfo = uiPlayer2Selector.Current();

		player1Adapter.info = uiPlayer1Selector.Current();
		player2Adapter.info = uiPlayer2Selector.Current();

		player1Adapter.opponent = uiPlayer2Selector.Current();
		player2Adapter.opponent = uiPlayer1Selector.Current();

		Player1.GetComponent<InitializerBoxer>().Init();
		Player2.GetComponent<InitializerBoxer>().Init();

		// Each lock popup depends only on its own player's current boxer.
		if (uiPlayer1Selector.Current().boxer.Locked)
			uiSwitcher.ShowPopup("lock01");
		else
			uiSwitcher.HidePopup("lock01");

		if (uiPlayer2Selector.Current().boxer.Locked)
			uiSwitcher.ShowPopup("lock02");
		else
			uiSwitcher.HidePopup("lock02");

		// Sprite and collider are enabled for each arrow so it can be both seen and clicked.
		goPool.FindComponent<UISprite>("arrows01").enabled = true;
		goPool.FindComponent<UISprite>("arrows02").enabled = true;
		goPool.FindComponent<UISprite>("arrows05").enabled = true;
		goPool.FindComponent<UISprite>("arrows06").enabled = true;
		goPool.FindComponent<UISprite>("inv_arrows03").enabled = true;
		goPool.FindComponent<UISprite>("inv_arrows04").enabled = true;
		goPool.FindComponent<UISprite>("inv_arrows07").enabled = true;
		goPool.FindComponent<UISprite>("inv_arrows08").enabled = true;

		goPool.FindComponent<BoxCollider>("arrows01").enabled = true;
		goPool.FindComponent<BoxCollider>("arrows02").enabled = true;
		goPool.FindComponent<BoxCollider>("arrows05").enabled = true;
		goPool.FindComponent<BoxCollider>("arrows06").enabled = true;
		goPool.FindComponent<BoxCollider>("inv_arrows03").enabled = true;
		goPool.FindComponent<BoxCollider>("inv_arrows04").enabled = true;
		goPool.FindComponent<BoxCollider>("inv_arrows07").enabled = true;
		goPool.FindComponent<BoxCollider>("inv_arrows08").enabled = true;

		base.OnExecuteEnd(commander, obj);
	}
}
