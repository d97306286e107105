/*
 * Writes the given help entry's text into the help content label. A missing label or help entry
 * leaves the label untouched, and completion is still reported.
 */
using UnityEngine;
using Jalrinor.Excel.Json;

public class HelpUpdateContent : BoxingCommand
{
    public Help help;

    public HelpUpdateContent(Help help) {
        this.help = help;
    }

    public override void Execute(Commander commander, System.Object obj)
    {
        UILabel label = goPool.FindComponent<UILabel>("help_content");
        if(label != null && help != null) {
            label.text = help.Text;
        }
        OnExecuteEnd(commander, obj);
    }
}
