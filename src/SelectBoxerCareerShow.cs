/*
 * Shows or hides the championship popup according to the flag given at construction, and in both
 * cases deactivates all eight selector arrows before ending.
 */
using UnityEngine;
using Jalrinor.Excel;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;


public class SelectBoxerCareerShow : BoxingCommand
{
    private bool show;

	public SelectBoxerCareerShow(bool show) : base()
	{
        this.show = show;
	}
	
	override public void Execute(Commander commander, object obj)
	{
        if (show)
        {
            uiSwitcher.ShowPopup("championshippanel01");
        }
        else
        {
            uiSwitcher.HidePopup("championshippanel01");
        }

        // The arrows are deactivated whether the popup was shown or hidden, and
        // SetActiveRecursively turns off their child objects as well.
        goPool.Find("arrows01").SetActiveRecursively(false);
        goPool.Find("arrows02").SetActiveRecursively(false);
        goPool.Find("inv_arrows03").SetActiveRecursively(false);
        goPool.Find("inv_arrows04").SetActiveRecursively(false);
        goPool.Find("arrows05").SetActiveRecursively(false);
        goPool.Find("arrows06").SetActiveRecursively(false);
        goPool.Find("inv_arrows07").SetActiveRecursively(false);
        goPool.Find("inv_arrows08").SetActiveRecursively(false);
        base.OnExecuteEnd(commander, obj);
    }
}
