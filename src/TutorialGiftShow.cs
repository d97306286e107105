/*
 * Shows or hides the tutorial gift popup; only showing also calls the logger's Tutorial_start with
 * 17.
 */
using UnityEngine;

public class TutorialGiftShow : BoxingCommand
{
    private bool show;

    public TutorialGiftShow(bool show) {
        this.show = show;
    }

    public override void Execute(Commander commander, System.Object obj)
    {
        if(show) {
            uiSwitcher.ShowPopup("tutorialgiftpanel");

            FlurryLogger.Tutorial_start(17);
        }
        else {
            uiSwitcher.HidePopup("tutorialgiftpanel");
        }

        OnExecuteEnd(commander, obj);
    }
}
