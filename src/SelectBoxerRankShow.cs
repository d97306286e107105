/*
 * Shows the Ranks list by computing stat infos from the stored career and handing them to the
 * Ranks adapter, or deactivates the ranks panel when the flag is false.
 */
using UnityEngine;
using System.Collections.Generic;
using Jalrinor.Excel;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;


public class SelectBoxerRankShow : BoxingCommand
{
	private bool show;

	public SelectBoxerRankShow(bool show) : base()
	{
		this.show = show;
	}

	override public void Execute(Commander commander, object obj)
	{
		if(show)
		{
			BoxingSceneParam.Get("BoxingSelectBoxer", delegate(SceneParam sceneParam) {
				BoxingSelectBoxerParam boxingSelectBoxerParam = sceneParam as BoxingSelectBoxerParam;

				YxThreadHandler.GetInstance().Run(delegate {
					CareerManager careerManager = new CareerManager(boxingSelectBoxerParam.career);
					return careerManager.GetStatInfos();
				}, delegate(List<CareerManager.StatInfo> result) {
					UIRankListAdapter ranksUIList = goPool.FindComponent<UIRankListAdapter>("Ranks");
					ranksUIList.Items = result;
					ranksUIList.Reset();
				});
			});
		}
		else
		{
			goPool.Find("rankspanel").SetActiveRecursively(false);
		}

		// This runs outside both callbacks, so the command can end before the Ranks list receives
		// its items.
		base.OnExecuteEnd(commander, obj);
	}
}
