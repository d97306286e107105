/*
 * Steps the scene gallery forward when constructed with true, or back with false; SelectScenePlay
 * uses that gallery's current index as the chosen ring.
 */
using UnityEngine;
using Jalrinor.Cs;
using Jalrinor.Scenes;
using Jalrinor.Sounds;
using Jalrinor.Excel.Json;
using Jalrinor.UI;

public class SelectSceneNext : BoxingCommand
{
    private bool next;

    public SelectSceneNext(bool next) {
        this.next = next;
    }

    public override void Execute(Commander commander, System.Object obj)
    {
        UIGallery gallery = goPool.FindComponent<UIGallery>("scene_uigallery");

        if(next) {
            gallery.Next();
        }
        else {
            gallery.Last();
        }
        OnExecuteEnd(commander, obj);
    }
}
