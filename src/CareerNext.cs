/*
 * Steps the career gallery forward when constructed with true, or back with false, then reports
 * completion; the gallery is looked up by name on each run.
 */
using UnityEngine;
using Jalrinor.Cs;
using Jalrinor.Scenes;
using Jalrinor.Sounds;
using Jalrinor.Excel.Json;

public class CareerNext : BoxingCommand
{
    private bool next;

    public CareerNext(bool next) {
        this.next = next;
    }

    public override void Execute(Commander commander, System.Object obj)
    {
        AbsUIGallery gallery = goPool.FindComponent<AbsUIGallery>("career_uigallery");

        if(next) {
            gallery.Next();
        }
        else {
            gallery.Last();
        }
        OnExecuteEnd(commander, obj);

    }
}
