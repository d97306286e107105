/*
 * Fills the prop type list with every prop type row, rebuilds it, scrolls its gallery to the first
 * entry, and then logs the first type's name.
 */
using UnityEngine;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using Jalrinor.Cs;
using Jalrinor.UI;
using Jalrinor.Events;

public class ProfileInit : BoxingCommand
{
    public ProfileInit() { }

    public override void Execute(Commander commander, System.Object obj)
    {
        UIProfileListAdapter profileListAdapter = goPool.FindComponent<UIProfileListAdapter>("_UI");
        UIGallery gallery = goPool.FindComponent<UIGallery>("prop_type_gallery");

        profileListAdapter.Items = BoxingSqlite.GetInstance().SelectAll<PropsType>();
        profileListAdapter.Reset();

        gallery.ScrollTo(0);

        OnExecuteEnd(commander, obj);

        // This reads item 0, so at least one prop type row must exist.
        FlurryLogger.Profile_Sub_Display(profileListAdapter.GetItem(0).Name);
    }
}
