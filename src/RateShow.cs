/*
 * Shows or hides the rate panel popup according to the flag given at construction, then reports
 * completion to the commander.
 */
using Jalrinor.Cs;
using Jalrinor.Scenes;

public class RateShow : BoxingCommand
{
    private bool show;

    public RateShow(bool show) {
        this.show = show;
    }

    public override void Execute(Commander commander, System.Object obj)
    {
        if(show) {
          uiSwitcher.ShowPopup("ratepanel");
        }
        else {
          uiSwitcher.HidePopup("ratepanel");
        }

        OnExecuteEnd(commander, obj);
    }
}
