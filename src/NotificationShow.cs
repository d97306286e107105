/*
 * Stores the given flag as the notification preference; no panel is shown or hidden here.
 */
using UnityEngine;
using Jalrinor.Events;

public class NotificationShow : BoxingCommand
{
    private bool show;

    public NotificationShow(bool show) {
        this.show = show;
    }

    public override void Execute(Commander commander, System.Object obj)
    {
        BoxingPref.GetInstance().notificationOn = show;

        OnExecuteEnd(commander, obj);
    }
}
