/*
 * Shows or hides the locked-ring panel, optionally animating it with the lock camera's dialogIn
 * and dialogOut; completion does not wait for the animation.
 */
using UnityEngine;
using Jalrinor.Scenes;
using Jalrinor.Sounds;
using Jalrinor.Excel.Json;

public class LockedRingShow : BoxingCommand {
    private bool show;
    private bool animation;

    public LockedRingShow(bool show, bool animation) {
        this.show = show;
        this.animation = animation;
    }

    public override void Execute(Commander commander, System.Object obj)
    {
        if(show) {
            // Activation comes before dialogIn; without animation the panel just appears.
            goPool.Find("ringlockedpanel").SetActiveRecursively(true);
            if(animation) {
                BoxingUIEpic.RunUICommand("UI_Lock_Camera", "dialogIn");
            }
            else {
                //NOOP
            }
        }
        else {
            // Hiding with animation defers deactivation to dialogOut's End callback; hiding
            // without it deactivates at once.
            if(animation) {
              BoxingUIEpic.RunUICommand("UI_Lock_Camera", "dialogOut", (state) => {
                switch(state) {
                    case UICommandState.End:
                        goPool.Find("ringlockedpanel").SetActiveRecursively(false);
                    break;
                }
              });
            }
            else {
                goPool.Find("ringlockedpanel").SetActiveRecursively(false);
            }
        }

        OnExecuteEnd(commander, obj);
    }
}
