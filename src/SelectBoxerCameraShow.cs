/*
 * Enables or disables both player preview cameras together, so the two sides are always shown or
 * hidden as a pair.
 */
using UnityEngine;

public class SelectBoxerCameraShow : BoxingCommand
{
    private bool show;

    public SelectBoxerCameraShow(bool show) {
        this.show = show;
    }

    public override void Execute(Commander commander, System.Object obj)
    {
        Camera camera1 = goPool.FindComponent<Camera>("Player1Camera");
        Camera camera2 = goPool.FindComponent<Camera>("Player2Camera");
        camera1.enabled = show;
        camera2.enabled = show;

        OnExecuteEnd(commander, obj);
    }
}
