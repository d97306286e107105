/*
 * Shop state: its back chain skips every shop and currency state, and each opening is logged with
 * the name of the state it replaced. A return through the delayed path waits half a second before
 * running its command. Showing the shop activates the shop panel and both drag areas, then fills
 * them with specials or rings depending on BoxingMem.shop.
 */
using UnityEngine;
using Jalrinor.Cs;

public class ShopCharac : BoxingUIDominator
{
    public override AbsUIDominator Predecessor
    {
        get
        {
            return base.Predecessor;
        }
        set
        {
            if (NotShops(value))
            {
                base.Predecessor = value;
            }
            else
            {
                // Walks back until it finds a state that is neither the shop nor a currency state.
                // For example, the chain MainMenu, then Coins, then Shop records MainMenu as the
                // predecessor.
                AbsUIDominator previous = value.Predecessor;
                while (!NotShops(previous))
                {
                    previous = previous.Predecessor;
                }
                base.Predecessor = previous;
            }
        }
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.Shop;
    }

    public override string GoName()
    {
        return "shopspecialpanel";
    }

    public override string PanelName()
    {
        return "shopspecialpanel";
    }

    public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info)
    {
        base.Usurp(epic, usurped, info);

        Platform.HideFeatureview();

        // usurped.Name is the state the shop was opened from.
        FlurryLogger.Shop_Open(usurped.Name);
    }

    public override void Suppress(AbsUIEpic epic, AbsUIDominator suppressed, object info)
    {
        if (NotShops(suppressed) && !Fade(suppressed))
        {
            BoxingUIEpic.RunUICommand(GoName(), "oldPanelIn", OnShowState);
        }
        else
        {
            // Waits 0.5 seconds before running delayIn; the oldPanelIn branch starts at once.
            Handler.GetInstance().HandleDelay(delegate(Handler.Message message)
            {
                BoxingUIEpic.RunUICommand(PanelName(), "delayIn", OnShowState);
            }, 0.5f);
        }
    }

    public override void OnShowState(UICommandState state)
    {
        switch (state)
        {
            case UICommandState.BEGIN:
                goPool.Find("shopspecialpanel").SetActiveRecursively(true);
                goPool.Find("specialdrag").SetActiveRecursively(true);
                goPool.Find("ringdrag").SetActiveRecursively(true);

                // The choice is made at BEGIN, so the contents are filled before the in-animation
                // plays.
                if (BoxingMem.GetInstance().shop)
                {
                    Commander.GetInstance().Execute(new ShopSpecials());
                }
                else
                {
                    Commander.GetInstance().Execute(new ShopRings());
                }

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
                // Deactivated only at END, after the out-animation has finished, mirroring the
                // three activations in OnShowState.
                goPool.Find("shopspecialpanel").SetActiveRecursively(false);
                goPool.Find("specialdrag").SetActiveRecursively(false);
                goPool.Find("ringdrag").SetActiveRecursively(false);
                break;
        }
    }
}
