/*
 * Shows or hides the locked-career panel, optionally animating it with the dialog animations on
 * UI_Achieve_Camera; completion is reported without waiting for them.
 */
using UnityEngine;
using Jalrinor.Scenes;
using Jalrinor.Sounds;
using Jalrinor.Excel.Json;

public class LockedCareerShow : BoxingCommand
{
    private bool show;
    private bool animation;

    public LockedCareerShow(bool show, bool animation) {
        this.show = show;
        this.animation = animation;
    }

    public override void Execute(Commander commander, System.Object obj)
    {
        if(show) {
            // When showing, the panel is activated first and dialogIn, when requested, plays
            // afterwards.
            goPool.Find("careerlockedpanel").SetActiveRecursively(true);
            if(animation) {
                BoxingUIEpic.RunUICommand("UI_Achieve_Camera", "dialogIn");
            }
            else {
                //NOOP
            }
        }
        else {
            // With animation, deactivation waits for dialogOut to reach End so the exit is
            // visible; without animation, the panel is turned off immediately.
            if(animation) {
              BoxingUIEpic.RunUICommand("UI_Achieve_Camera", "dialogOut", (state) => {
                switch(state) {
                    case UICommandState.End:
                        goPool.Find("careerlockedpanel").SetActiveRecursively(false);
                    break;
                }
              });
            }
            else {
                goPool.Find("careerlockedpanel").SetActiveRecursively(false);
            }
        }

        OnExecuteEnd(commander, obj);
    }
}
