/*
 * Steps the help item gallery forward when constructed with true, or back with false, looking the
 * gallery up by name, then reports completion.
 */
using UnityEngine;

public class HelpNext : BoxingCommand
{
    private bool next;

    public HelpNext(bool next) {
        this.next = next;
    }

    public override void Execute(Commander commander, System.Object obj)
    {
        if(next) {
            goPool.FindComponent<UIGallery>("help_item_uigallery").Next();
        }
        else {
            goPool.FindComponent<UIGallery>("help_item_uigallery").Last();
        }
        OnExecuteEnd(commander, obj);
    }
}
