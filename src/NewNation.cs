/*
 * Applies a chosen nation. It plays the flag panel's exit animation and then swaps it for the name
 * popup; it also sets the flag sprite and saves the nation name on the player record.
 */
using UnityEngine;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using Jalrinor.Events;
using Jalrinor.Cs;
using Jalrinor.Excel;

public class NewNation : BoxingCommand
{
    public Jalrinor.Excel.Json.Nations item;

    public NewNation(Nations item) {
        this.item = item;
    }

    public override void Execute(Commander commander, System.Object obj)
    {      
        // The panel swap happens only once the exit animation reaches End; the command itself
        // completes without waiting.
        BoxingUIEpic.RunUICommand("flagpanel01", "ch_nationOut", (UICommandState state) => {
            switch(state) {
            case UICommandState.End:
                goPool.Find("flagpanel01").SetActiveRecursively(false);
                uiSwitcher.ShowPopup("namepanel01");
                break;
            }
        });

        // With a null nation only the panel transition runs; the flag and the stored player are
        // unchanged.
        if(item != null) {
            UISprite nationFlagSprite = goPool.FindComponent<UISprite>("flag01");
            nationFlagSprite.atlas = NGUIRes.GetAtlas(item.Icon);
            nationFlagSprite.spriteName = NGUIRes.GetSpriteName(item.Icon);
            YxThreadHandler.GetInstance().Run<object>(() => {
                Player player = BoxingSqlite.GetInstance().GetPlayer();
                player.Nation = item.Name;
                BoxingSqlite.GetInstance().InsertOrUpdate<Player>(player);

                return null;
            }, (result) => {
            });
        }

        OnExecuteEnd(commander, obj);
    }
}
