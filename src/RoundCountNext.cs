/*
 * Steps the round count chooser held by the scene adapter forward when constructed with true, or
 * back with false; SelectScenePlay later reads its current value.
 */
using Jalrinor.Cs;
using Jalrinor.Scenes;

public class RoundCountNext : BoxingCommand
{
    private bool next;

    public RoundCountNext(bool next) {
        this.next = next;
    }

    public override void Execute(Commander commander, System.Object obj)
    {
        SceneAdapter.ArrayChooser roundCount = goPool.FindComponent<SceneAdapter>("Scene").roundCount;

        if(next) {
            roundCount.Next();
        }
        else {
            roundCount.Last();
        }

        OnExecuteEnd(commander, obj);
    }
}
