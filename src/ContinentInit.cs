/*
 * Fills the continent adapter with every continent row, rebuilds it and scrolls the continent
 * gallery back to the first entry, so continent index 0 is shown.
 */
using Jalrinor.Cs;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using Jalrinor.UI;

public class ContinentInit : BoxingCommand
{
    public ContinentInit() { }

    public override void Execute(Commander commander, System.Object obj)
    {
      UIContinentAdapter continentAdapter = goPool.FindComponent<UIContinentAdapter>("Choose");
      UIGallery gallery = goPool.FindComponent<UIGallery>("continent_gallery");
    
      continentAdapter.Items = BoxingSqlite.GetInstance().SelectAll<Continents>();
      continentAdapter.Reset();
    
      gallery.ScrollTo(0);
    
      OnExecuteEnd(commander, obj);
    }
}
