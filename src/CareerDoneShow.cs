/*
 * Shows or hides the "careerdonepanel" popup according to the flag given at construction, then
 * reports completion to the commander.
 */
using UnityEngine;

public class CareerDoneShow : BoxingCommand
{
    private bool show; 

    public CareerDoneShow(bool show) {
        this.show = show;
    }

    public override void Execute(Commander commander, System.Object obj)
    {
        if(show) {
            uiSwitcher.ShowPopup("careerdonepanel");
        }
        else {
            uiSwitcher.HidePopup("careerdonepanel");
        }

        OnExecuteEnd(commander, obj);
    }
}
