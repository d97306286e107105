/*
 * Grants the tutorial coin reward. It marks the reward as taken in preferences, adds the coins
 * through BoxingSqlite and to the free-coin achievement count, and posts a currency animation
 * event.
 */
using UnityEngine;
using Jalrinor.Cs;
using Jalrinor.Scenes;
using Jalrinor.Sounds;
using Jalrinor.Excel.Json;
using Jalrinor.Events;
using Jalrinor.Boxing.Achievements;

public class TutorialReward : BoxingCommand
{
  public Jalrinor.UI.UIEvent uiEvent;

  public TutorialReward(Jalrinor.UI.UIEvent uiEvent) {
    this.uiEvent = uiEvent;
  }

  public override void Execute(Commander commander, System.Object obj)
  {
    BoxingPref.GetInstance().tutorialReward = true;

    BoxingSqlite.GetInstance().IncreaseCoins((int)GlobalHelper.TutorialCoins);
    BoxingAchievement.GetInstance().freeCoins += (int)GlobalHelper.TutorialCoins;
    
    CurrencyAnim.CurrencyAnimEvent anim = new CurrencyAnim.CurrencyAnimEvent();
    // The animation is anchored at the UIAnchor on the object that raised the UI event, so uiEvent
    // must be set.
    anim.anchor = uiEvent.gameObject.GetComponent<UIAnchor>();
    anim.currency = "Coins";
    anim.currencyCount = (int)GlobalHelper.TutorialCoins;
    EventManager.GetInstance().Post<CurrencyAnim.CurrencyAnimEvent>(anim);

    OnExecuteEnd(commander, obj);

  }
}
