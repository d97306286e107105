/*
 * Selects a continent by index, wrapping the index into range, and moves the continent gallery
 * there. It then loads that continent's nations into the nation adapter and rebuilds the table and
 * scroll position in the completion callback.
 */
using UnityEngine;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using Jalrinor.Cs;
using Jalrinor.UI;
using Jalrinor.Events;

public class ContinentChoose : BoxingCommand
{
    private int index;

    public ContinentChoose(int index) {
        this.index = index;
    }

    public override void Execute(Commander commander, System.Object obj)
    {
        UIContinentAdapter continentAdapter = goPool.FindComponent<UIContinentAdapter>("Choose");
        NationAdapter nationAdapter = goPool.FindComponent<NationAdapter>("Choose");
        UIScrollView panel = goPool.FindComponent<UIScrollView>("nationlist");
        UITable table = goPool.FindComponent<UITable>("nationlistgrid");
        // The index wraps once in each direction: with 6 continents, index 6 becomes 0 and -1
        // becomes 5.
        if(index >= continentAdapter.GetItemCount()) {
            index -= continentAdapter.GetItemCount();
        }
        else if(index < 0) {
            index += continentAdapter.GetItemCount();
        }

        continentAdapter.CurrentIndex = index;
        continentAdapter.uiGallery.Goto(index);

        Continents continent = continentAdapter.GetItem(index);
        // Completion is reported only in the callback, after the nation list, table layout and
        // scroll reset are done.
        YxThreadHandler.GetInstance().Run<object>(() => {
          nationAdapter.Items = BoxingSqlite.GetInstance().GetNations(continent);
          return null;
        }, (result) => {
          nationAdapter.Reset();

          table.Reposition();
          panel.SetDragAmount(0, 0, false);
          OnExecuteEnd(commander, obj);
        });
    }
}
