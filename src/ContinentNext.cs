/*
 * Moves the continent gallery forward by one entry and reports completion; ContinentLast steps the
 * other way.
 */
using UnityEngine;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using Jalrinor.Cs;
using Jalrinor.UI;
using Jalrinor.Events;

public class ContinentNext : BoxingCommand
{
    public ContinentNext() { }

    public override void Execute(Commander commander, System.Object obj)
    {
        UIGallery gallery = goPool.FindComponent<UIGallery>("continent_gallery");
        gallery.Next();

        OnExecuteEnd(commander, obj);
    }
}
