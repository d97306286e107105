/*
 * Steps player 1's selector back with Last and rebuilds the player 1 model from that boxer. The
 * boxer is recorded as player 1's info and as player 2's opponent, and the lock01 icon is shown
 * only if it is locked.
 */
using UnityEngine;
using Jalrinor.Excel;
using Jalrinor.Excel.Json;


public class Player1Left : PlayerChange
{
	public Player1Left() : base()
	{
	}

	override public void Execute(Commander commander, object obj)
	{
		GameObject Player1 = goPool.Find("player1");
		GameObject Player2 = goPool.Find("player2");

		UIPlayerSelector uiPlayer1Selector = goPool.FindComponent<UIPlayerSelector>("UIPlayer1");
		UIPlayerSelector uiPlayer2Selector = goPool.FindComponent<UIPlayerSelector>("UIPlayer2");
		
		SelectBoxerAdapter player1Adapter = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer1");
		SelectBoxerAdapter player2Adapter = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer2");

		BoxerInfo boxerInfo = uiPlayer1Selector.Last();

		Player1.GetComponent<InitializerBoxer>().Init(boxerInfo);
		player1Adapter.info = boxerInfo;
		player2Adapter.opponent = boxerInfo;

		SetLockedIcon(boxerInfo, "lock01");

		base.OnExecuteEnd(commander, obj);
	}
}
