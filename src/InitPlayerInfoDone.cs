/*
 * Finishes the name step. It sets the profile tutorial flag, saves the name label text as the
 * player's name, then calls Usurp with the BoxerProfile character.
 */
using UnityEngine;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using Jalrinor.Events;
using Jalrinor.Cs;
using Jalrinor.Excel;

public class InitPlayerInfoDone : BoxingCommand
{
    public InitPlayerInfoDone() { }

    public override void Execute(Commander commander, System.Object obj)
    {
      // The name is read here, before the save delegate runs, so the delegate captures a string
      // rather than the label.
      string playerName = goPool.FindComponent<UILabel>("name10").text;

      BoxingPref.GetInstance().tutorialProfile = true;

      YxThreadHandler.GetInstance().Run<object>(() => {
          Player player = BoxingSqlite.GetInstance().GetPlayer();
          player.Name = playerName;
          BoxingSqlite.GetInstance().InsertOrUpdate<Player>(player);

          return null;
      }, (result) => {
      });

      BoxingUIEpic.GetInstance().Usurp(BoxingUIEpic.CharacterName.BoxerProfile);

      OnExecuteEnd(commander, obj);
    }
}
