/*
 * Moves the continent gallery back by one entry and reports completion; ContinentNext is its
 * forward counterpart.
 */
using UnityEngine;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using Jalrinor.Cs;
using Jalrinor.UI;
using Jalrinor.Events;

public class ContinentLast : BoxingCommand
{
    public ContinentLast() { }

    public override void Execute(Commander commander, System.Object obj)
    {
        UIGallery gallery = goPool.FindComponent<UIGallery>("continent_gallery");
        gallery.Last();

        OnExecuteEnd(commander, obj);
    }
}
