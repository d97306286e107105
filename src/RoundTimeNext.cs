/*
 * Steps the round time chooser on the scene adapter forward or back; SelectScenePlay later
 * multiplies its current value by 60 when storing it.
 */
using Jalrinor.Cs;
using Jalrinor.Scenes;

public class RoundTimeNext : BoxingCommand
{
    private bool next;

    public RoundTimeNext(bool next) {
        this.next = next;
    }

    public override void Execute(Commander commander, System.Object obj)
    {
        SceneAdapter.ArrayChooser roundTime = goPool.FindComponent<SceneAdapter>("Scene").roundTime;

        if(next) {
            roundTime.Next();
        }
        else {
            roundTime.Last();
        }

        OnExecuteEnd(commander, obj);
    }
}
