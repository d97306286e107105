/*
 * Prepares a new quick-play selection by switching the stored boxer-select scene parameters to
 * QuickPlay and re-enabling the eight selector arrows, both their sprites and their colliders.
 */
using UnityEngine;
using Jalrinor.Excel;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;

public class FinalStatsNewMatch : BoxingCommand
{
	public FinalStatsNewMatch() : base()
	{
	}
	
	override public void Execute(Commander commander, object obj)
	{
		// OnExecuteEnd runs inside this callback, so the command ends only once the parameters
		// have been fetched and stored again; the arrow lines below run as soon as Get returns,
		// whether or not the callback has fired yet.
		BoxingSceneParam.Get("BoxingSelectBoxer", delegate(SceneParam sceneParam) {
			BoxingSelectBoxerParam selectBoxerParam = sceneParam as BoxingSelectBoxerParam;

			selectBoxerParam.sceneType = SceneType.QuickPlay;
			SceneManager.GetInstance().SetSceneParams("BoxingSelectBoxer", selectBoxerParam);
			base.OnExecuteEnd(commander, obj);
		});

		// Sprites and colliders are toggled separately so that each arrow becomes both visible and
		// clickable; the names mix the arrows and inv_arrows prefixes and must match the objects
		// in the pool.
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
	}
}
