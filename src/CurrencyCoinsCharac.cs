/*
 * The Coins and Bucks states share one panel object, buckspanel, and one base class that treats
 * switching between them as no transition at all. CurrencyCharac skips the base animation whenever
 * the other side is also a currency state, and it drops a currency predecessor from the back
 * chain. The subclasses only add their key and the currency passed to CurrencyShow. The panel is
 * activated when a show animation begins and deactivated when a hide animation ends.
 */
using UnityEngine;
using Jalrinor.Cs;

public abstract class CurrencyCharac : BoxingUIDominator
{
    protected CurrencyCharac()
    {
    }

    /// <summary>
    /// A currency predecessor is replaced by its own predecessor, one step only. For example, Coins
    /// opened over Bucks, which was opened over MainMenu, records MainMenu, so going back skips
    /// Bucks.
    /// </summary>
    public override AbsUIDominator Predecessor
    {
        get
        {
            return base.Predecessor;
        }
        set
        {
            if(!value.Name.Equals(BoxingUIEpic.CharacterName.CurrencyCoins) && 
               !value.Name.Equals(BoxingUIEpic.CharacterName.CurrencyBucks))
            {
                base.Predecessor = value;
            }
            else
            {
                base.Predecessor = value.Predecessor;
            }
        }
    }

    public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info)
    {
        // Switching from one currency state to the other plays nothing, because the shared panel
        // is already up; the feature view is hidden either way.
        if (!usurped.Name.Equals(BoxingUIEpic.CharacterName.CurrencyBucks) && 
            !usurped.Name.Equals(BoxingUIEpic.CharacterName.CurrencyCoins))
        {
            base.Usurp(epic, usurped, info);
        }

        Platform.HideFeatureview();
    }

    public override void Usurped(AbsUIEpic epic, AbsUIDominator usurper, object info)
    {
        // The shared panel must stay active when the other currency state takes over, so no hide
        // animation runs.
        if (usurper.Name.Equals(BoxingUIEpic.CharacterName.CurrencyBucks) || 
            usurper.Name.Equals(BoxingUIEpic.CharacterName.CurrencyCoins))
        {
            return;
        }
        
        base.Usurped(epic, usurper, info);
    }

    public override void Suppress(AbsUIEpic epic, AbsUIDominator suppressed, object info)
    {
        if (suppressed.Name.Equals(BoxingUIEpic.CharacterName.CurrencyBucks) || 
            suppressed.Name.Equals(BoxingUIEpic.CharacterName.CurrencyCoins))
        {
            return;
        }

        base.Suppress(epic, suppressed, info);
    }

    public override void Suppressed(AbsUIEpic epic, AbsUIDominator suppresser, object info)
    {
        if (suppresser.Name.Equals(BoxingUIEpic.CharacterName.CurrencyBucks) || 
            suppresser.Name.Equals(BoxingUIEpic.CharacterName.CurrencyCoins))
        {
            return;
        }

        base.Suppressed(epic, suppresser, info);
    }

    public override void OnShowState(UICommandState state)
    {
        switch (state)
        {
            case UICommandState.BEGIN:
                // Activated at BEGIN so the panel is visible while its in-animation plays.
                goPool.Find("buckspanel").SetActiveRecursively(true);
                break;
            case UICommandState.END:
                break;
        }
    }

    public override void OnHideState(UICommandState state)
    {
        switch (state)
        {
            case UICommandState.BEGIN:
                break;
            case UICommandState.END:
                // Deactivated only at END, after the out-animation has finished.
                goPool.Find("buckspanel").SetActiveRecursively(false);
                break;
        }
    }
}

public class CurrencyCoinsCharac : CurrencyCharac
{
    public CurrencyCoinsCharac()
    {
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.CurrencyCoins;
    }

    public override string GoName()
    {
        return "buckspanel";
    }

    public override string PanelName()
    {
        return "buckspanel";
    }
    
    public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info)
    {
        base.Usurp(epic, usurped, info);

        // Sent after base.Usurp even when that call skipped the animation, so a switch from Bucks
        // still refreshes the panel for coins.
        Commander.GetInstance().Execute(new CurrencyShow(true, BoxingUIHandler.Currency.Coins));
    }

    public override void Suppressed(AbsUIEpic epic, AbsUIDominator suppresser, object info)
    {
        base.Suppressed(epic, suppresser, info);

        // Turns the coins view off after the hide has started, and also when the base returned
        // early for a currency suppresser.
        Commander.GetInstance().Execute(new CurrencyShow(false, BoxingUIHandler.Currency.Coins));
    }

    public override void Usurped(AbsUIEpic epic, AbsUIDominator usurper, object info)
    {
        base.Usurped(epic, usurper, info);       
    }

    public override void Suppress(AbsUIEpic epic, AbsUIDominator suppressed, object info)
    {
        base.Suppress(epic, suppressed, info);     
    }
}

public class CurrencyBucksCharac : CurrencyCharac
{
    public CurrencyBucksCharac()
    {
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.CurrencyBucks;
    }

    public override string GoName()
    {
        return "buckspanel";
    }

    public override string PanelName()
    {
        return "buckspanel";
    }

    public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info)
    {
        base.Usurp(epic, usurped, info);

        // Same pattern as the coins state, with Bucks as the currency.
        Commander.GetInstance().Execute(new CurrencyShow(true, BoxingUIHandler.Currency.Bucks));
    }

    public override void Suppressed(AbsUIEpic epic, AbsUIDominator suppresser, object info)
    {
        base.Suppressed(epic, suppresser, info);

        Commander.GetInstance().Execute(new CurrencyShow(false, BoxingUIHandler.Currency.Bucks));
    }

    public override void Usurped(AbsUIEpic epic, AbsUIDominator usurper, object info)
    {
        base.Usurped(epic, usurper, info);       
    }

    public override void Suppress(AbsUIEpic epic, AbsUIDominator suppressed, object info)
    {
        base.Suppress(epic, suppressed, info);     
    }
}
