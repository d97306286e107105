/*
 * Fills each row of the ring shop grid from a Scene record: price, artwork, and a buy button. The
 * button's look depends on whether the ring is still locked and which currency it costs. Clicking
 * a locked ring hands it to BoxingStore with this adapter as the StoreListener, and OnBuy reacts
 * to the outcome.
 */
using System;
using UnityEngine;
using Jalrinor.Excel.Json;
using Jalrinor.Stores;
using Jalrinor.Achievements;
using Jalrinor.Boxing.Achievements;
using Jalrinor.Boxing.Stores;
using Jalrinor.Cs;

using Res = Jalrinor.Res;

using Str = Jalrinor.Boxing.Utils.Res.Str;
public class UIShopRingListAdapter : UIGridAdapter<Scene>, StoreListener
{
    public override void ResetView (int index, GameObject view)
    {
        Scene item = GetItem(index);
        SetChildCamera(view, uiCamera);

        UILabel nub01 = GetChild<UILabel>(view, "btn101/nub01");
        nub01.text = item.NumCurrency.ToString();
        UISprite r = GetChild<UISprite>(view, "special01");
        string path = "UI/Public_10";
        // Background atlas by row: 0 and 3 use Public_04, 1 uses Public_01, 2 uses Public_02, and
        // any later row uses Public_10. The sprite name is the ring icon with a shop suffix.
        switch ( index ) {
        case 0:
            path = "UI/Public_04";
            break;
        case 1:
            path = "UI/Public_01";
            break;
        case 2:
            path = "UI/Public_02";
            break;
        case 3:
            path = "UI/Public_04";
            break;
        }
        r.atlas = NGUIRes.LoadAtlas(path);
        r.spriteName = NGUIRes.GetSpriteName(item.Icon+"shop");

        NGUIClick click = GetChild<NGUIClick>(view, "btn101");
        // Clearing first stops a reused view from stacking OnClick handlers; obj carries the Scene
        // to the handler.
        click.ClearListener();
        click.onClick += OnClick;
        click.obj = item;

        UISprite button = GetChild<UISprite>(view, "btn101");
        UIImageButton ib = GetChild<UIImageButton>(view, "btn101");
        // An unlocked ring shows the purchased sprite in every button state plus a check mark, and
        // hides the price and currency icons.
        if ( !item.Locked ) {
            GetChild<UISprite>(view, "btn101/coin101").enabled = false;
            GetChild<UISprite>(view, "btn101/money101").enabled = false;
            GetChild<UILabel>(view, "btn101/nub01").enabled = false;
            GetChild<UISprite>(view, "check").enabled = true;

            button.atlas = NGUIRes.GetAtlas("UI/Public_03.purchased_01");
            button.spriteName = NGUIRes.GetSpriteName("UI/Public_03.purchased_01");
            ib.normalSprite = button.spriteName;
            ib.hoverSprite = button.spriteName;
            ib.pressedSprite = button.spriteName;
            ib.disabledSprite = button.spriteName;
        } else {
            // Locked rings show the price with a money icon for Bucks or a coin icon for Coins,
            // and use the _pressed variant for hover, pressed and disabled. Any other currency
            // leaves these widgets as an earlier call set them.
            if ( item.Currency.Equals("Bucks")) {
                GetChild<UISprite>(view, "btn101/coin101").enabled = false;
                GetChild<UISprite>(view, "btn101/money101").enabled = true;
                GetChild<UILabel>(view, "btn101/nub01").enabled = true;
                GetChild<UISprite>(view, "check").enabled = false;

                button.atlas = NGUIRes.GetAtlas("UI/Public_02.button_10_9@48,18,131,35");
                button.spriteName = NGUIRes.GetSpriteName("UI/Public_02.button_10_9@48,18,131,35");
                ib.normalSprite = button.spriteName;
                ib.hoverSprite = button.spriteName+"_pressed";
                ib.pressedSprite = button.spriteName+"_pressed";
                ib.disabledSprite = button.spriteName+"_pressed";

            }
            if ( item.Currency.Equals("Coins")) {
                GetChild<UISprite>(view, "btn101/coin101").enabled = true;
                GetChild<UISprite>(view, "btn101/money101").enabled = false;
                GetChild<UILabel>(view, "btn101/nub01").enabled = true;
                GetChild<UISprite>(view, "check").enabled = false;
                button.atlas = NGUIRes.GetAtlas("UI/Public_02.button_10_9@48,18,131,35");
                button.spriteName = NGUIRes.GetSpriteName("UI/Public_02.button_10_9@48,18,131,35");
                ib.normalSprite = button.spriteName;
                ib.hoverSprite = button.spriteName+"_pressed";
                ib.pressedSprite = button.spriteName+"_pressed";
                ib.disabledSprite = button.spriteName+"_pressed";
            }   
        }
    }

    public override GameObject newView () 
    {
        return Res.ResManager.Instantiate<GameObject>("Prefabs/UI/shopring_item");
    }

    public void OnClick(GameObject go, object obj)
    {
        Scene scene = obj as Scene;
        // Unlocked rings ignore clicks. Reset runs right after Buy returns, to redraw the grid.
        if ( scene.Locked ) {
            BoxingStore.GetInstance().Buy(scene, this);
            Reset();
        }
        

    }

    public void OnBuy(BuyStatus buyStatus)
    {
        // Only success has an effect: it raises the ring purchase count on BoxingAchievement and
        // plays the purchase sound. Each error status is ignored.
        switch(buyStatus) {
        case BuyStatus.ok:
            BoxingAchievement.GetInstance().shopRingBuy++;
            SoundManager.GetInstance().PlayEffect("fx_purchased");
            break;
        case BuyStatus.error_bucks:
            break;
        case BuyStatus.error_coins:
            break;
        case BuyStatus.error_own:
            break;
        }
    }

    public void OnUse(UseStatus useStatus)
    {
    }

}
