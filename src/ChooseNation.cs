/*
 * Swaps the name popup for the flag popup and plays its entry animation. After 0.6 seconds it runs
 * ContinentChoose on the current continent so the nation list is filled.
 */
using UnityEngine;
using System.Collections;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using Jalrinor.Cs;
using Jalrinor.UI;

public class ChooseNation : BoxingCommand
{
    public ChooseNation() { }

    public override void Execute(Commander commander, System.Object obj)
    {
      uiSwitcher.HidePopup("namepanel01");
      uiSwitcher.ShowPopup("flagpanel01");

      BoxingUIEpic.RunUICommand("flagpanel01", "ch_nationIn");

      commander.Execute(new CoroutineCommand(Continent0()));

      OnExecuteEnd(commander, obj);
    }

    IEnumerator Continent0() {
        yield return new WaitForSeconds(0.6f);

        UIContinentAdapter continentAdapter = goPool.FindComponent<UIContinentAdapter>("Choose");
        // Uses the singleton commander, because this runs 0.6 seconds after the command has
        // already reported completion.
        SingletonScript<Commander>.GetInstance().Execute(new ContinentChoose(continentAdapter.CurrentIndex));
    }
}
