/*
 * Base for the full-screen UI states: it picks the transition animation each time one state
 * replaces another, and it routes that animation's BEGIN and END callbacks into OnShowState and
 * OnHideState, which subclasses override. Every choice rests on the name tests NotShops and Fade.
 * Ordinary states slide their camera object, named by GoName. The shop, the two currency states
 * and the states listed in Fade instead go through a black overlay or a delayed command on
 * PanelName. Usurp and Suppress show this state; Usurped and Suppressed hide it.
 */
using UnityEngine;

public abstract class BoxingUIDominator : AbsUIDominator
{
    protected GameObjectPool goPool;
    protected UISwitcher uiSwitcher;

    public abstract string GoName();
    public abstract string PanelName();

    /// <summary>
    /// The pool and switcher singletons are read once here, so they must already exist when any
    /// subclass is constructed.
    /// </summary>
    public BoxingUIDominator()
    {
        goPool = GameObjectPool.GetInstance();
        uiSwitcher = UISwitcher.GetInstance();
    }

    /// <summary>
    /// True unless value is the shop or one of the two currency states; for example, a Shop
    /// dominator gives false and MainMenu gives true.
    /// </summary>
    public virtual bool NotShops(AbsUIDominator value)
    {
        return !value.Name.Equals(BoxingUIEpic.CharacterName.Shop) &&
               !value.Name.Equals(BoxingUIEpic.CharacterName.CurrencyCoins) &&
               !value.Name.Equals(BoxingUIEpic.CharacterName.CurrencyBucks);
    }

    /// <summary>
    /// True for the states that enter through the black overlay instead of a slide; MainMenu is not
    /// among them.
    /// </summary>
    public virtual bool Fade(AbsUIDominator value)
    {
        return value.Name.Equals(BoxingUIEpic.CharacterName.CareerMap) ||
               value.Name.Equals(BoxingUIEpic.CharacterName.SelectScene ) ||
               value.Name.Equals(BoxingUIEpic.CharacterName.SelectBoxerQuickPlay ) ||
               value.Name.Equals(BoxingUIEpic.CharacterName.SelectBoxerRank) ||
               value.Name.Equals(BoxingUIEpic.CharacterName.Options);
    }

    public virtual bool Self(AbsUIDominator value)
    {
        return this.Name.Equals(value.Name);
    }

    public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info)
    {
        // Tests this state, not usurped, so an incoming CareerMap takes the black path here
        // whatever it replaces.
        if (NotShops(this) && !Fade(this))
        {
            BoxingUIEpic.RunUICommand(GoName(), "newPanelIn", OnShowState);
        }
        else
        {
            // blackOut starts only once blackIn reports END, and only blackOut's states reach
            // OnShowState, so the show callbacks fire after blackIn has finished.
            BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state)
            {
                if(UICommandState.END == state)
                {
                    BoxingUIEpic.RunUICommand("black", "blackOut", OnShowState);
                }
            });
        }
    }

    public override void Usurped(AbsUIEpic epic, AbsUIDominator usurper, object info)
    {
        // Here the usurper decides: leaving for a shop, currency or fade state runs delayOut on
        // the panel instead of sliding the camera out.
        if (NotShops(usurper) && !Fade(usurper))
        {
            BoxingUIEpic.RunUICommand(GoName(), "oldPanelOut", OnHideState);
        }
        else
        {
            BoxingUIEpic.RunUICommand(PanelName(), "delayOut", OnHideState);
        }
    }

    public override void Suppress(AbsUIEpic epic, AbsUIDominator suppressed, object info)
    {
        // The state being closed decides which in-animation this returning state plays.
        if (NotShops(suppressed) && !Fade(suppressed))
        {
            BoxingUIEpic.RunUICommand(GoName(), "oldPanelIn", OnShowState);
        }
        else
        {
            BoxingUIEpic.RunUICommand(PanelName(), "delayIn", OnShowState);
        }
    }

    public override void Suppressed(AbsUIEpic epic, AbsUIDominator suppresser, object info)
    {
        if (NotShops(this) && !Fade(this))
        {
            BoxingUIEpic.RunUICommand(GoName(), "newPanelOut", OnHideState);
        }
        else
        {
            // Unlike Usurp, here OnHideState follows blackIn itself, and blackOut then runs with
            // no callback.
            BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state)
            {
                OnHideState(state);
                if (UICommandState.END == state)
                {
                    BoxingUIEpic.RunUICommand("black", "blackOut");
                }
            });
        }
    }

    public override void Assist(AbsUIEpic epic, AbsUIMinister minister, object info)
    {
    
    }

    public override void Retire(AbsUIEpic epic, AbsUIMinister minister, object info)
    {
        
    }

    /// <summary>
    /// Both hooks do nothing at this level; subclasses act on BEGIN, usually to activate objects,
    /// or on END, usually to deactivate them.
    /// </summary>
    public virtual void OnShowState(UICommandState state)
    {
        switch (state)
        {
            case UICommandState.BEGIN:
                break;
            case UICommandState.END:
                break;
        }
    }

    public virtual void OnHideState(UICommandState state)
    {
        switch (state)
        {
            case UICommandState.BEGIN:
                break;
            case UICommandState.END:
                break;
        }
    }
}
