/*
 * Calls AppHelper.MoreGames, then reports completion to the commander.
 */
using UnityEngine;

public class MoreGames : BoxingCommand
{
    public MoreGames() { }

    public override void Execute(Commander commander, System.Object obj)
    {
        AppHelper.MoreGames();
        OnExecuteEnd(commander, obj);
    }
}
