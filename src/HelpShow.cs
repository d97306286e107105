/*
 * Only reports completion to the commander; no help panel is shown or hidden.
 */
using UnityEngine;

public class HelpShow : BoxingCommand
{
    private bool show;

    public HelpShow(bool show) {
        this.show = show;
    }

    public override void Execute(Commander commander, System.Object obj)
    {
        OnExecuteEnd(commander, obj);
    }
}
