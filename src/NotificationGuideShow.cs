/*
 * Shows or hides the notification panel popup according to the flag given at construction, then
 * reports completion to the commander.
 */
using UnityEngine;
using Jalrinor.Events;

public class NotificationGuideShow : BoxingCommand
{
    private bool show;

    public NotificationGuideShow(bool show) {
        this.show = show;
    }

    public override void Execute(Commander commander, System.Object obj)
    {
        if(show) {
            uiSwitcher.ShowPopup("notificationpanel");
        }
        else {
            uiSwitcher.HidePopup("notificationpanel");
        }

        OnExecuteEnd(commander, obj);
    }
}
