/*
 * Asks the application to quit through Application.Quit, then reports completion to the commander.
 */
using UnityEngine;
using Jalrinor.Events;
using Jalrinor.Sounds;

public class Quit : BoxingCommand
{
    public Quit() { }

    public override void Execute(Commander commander, System.Object obj)
    {
        Application.Quit();
        OnExecuteEnd(commander, obj);
    }
}
