/*
 * Only reports completion to the commander; no popup is shown or hidden.
 */
using Jalrinor.UI;

public class QuitShow : BoxingCommand
{
    private bool show;

    public QuitShow(bool show) {
        this.show = show;
    }

    public override void Execute(Commander commander, System.Object obj)
    {
      OnExecuteEnd(commander, obj);
    }
}
