/*
 * Calls AppHelper.Rate with a fixed identifier string, then reports completion.
 */
using UnityEngine;

public class Rate : BoxingCommand
{
    public Rate() { }

    public override void Execute(Commander commander, System.Object obj)
    {
        AppHelper.Rate("com.example.boxinghero");
        OnExecuteEnd(commander, obj);
    }
}
