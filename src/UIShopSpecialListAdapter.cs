/*
 * Fills each row of the special shop grid from a Props record and handles buying through
 * BoxingStore, with this adapter as the StoreListener. OnClick stores the clicked item in buyProp
 * before calling Buy. OnBuy receives only a status, so it uses buyProp to tell which item the
 * result is for, then clears it. Two items carry extra effects: ShopSpecial_05 and ShopSpecial_02
 * update other screens after a click, and a successful ShopSpecial_05 purchase also changes daily
 * bonus and timer state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Jalrinor.Excel.Json;
using Jalrinor.Stores;
using Jalrinor.Achievements;
using Jalrinor.Boxing.Stores;

using Res = Jalrinor.Res;
using Jalrinor.Boxing.Achievements;
using Jalrinor.Cs;

using Str = Jalrinor.Boxing.Utils.Res.Str;
public class UIShopSpecialListAdapter : UIGridAdapter<Props>, StoreListener
{
    /// <summary>
    /// Set only by a click on an unowned item, and reset to null at the end of every OnBuy.
    /// </summary>
    private Props buyProp;

    public override void ResetView(int index, GameObject view)
    {
        SetChildCamera(view, uiCamera);

        Props props = GetItem(index);

        NonconsumableItem item = BoxingStore.NewStoreItem(props) as NonconsumableItem;
        
        UILabel title = GetChild<UILabel>(view, "title01");
        UILabel description01 = GetChild<UILabel>(view, "description01");
        title.text = props.Name;
        description01.text = props.Description;
        // Title, description, price, frames, icon and button are all enabled here, so the view is
        // fully shown whatever state it was left in.
        title.enabled = true;
        description01.enabled = true;
        UILabel nub01 = GetChild<UILabel>(view, "btn101/nub01");
        nub01.text = props.NumCurrency.ToString();
        nub01.enabled = true;

        GetChild<UISprite>(view, "frame002").enabled = true;
        GetChild<UISprite>(view, "leather").enabled = true;
        UISprite sp = GetChild<UISprite>(view, "special01");
        sp.atlas = NGUIRes.GetAtlas(props.Icon);
        sp.spriteName = NGUIRes.GetSpriteName(props.Icon);
        sp.enabled = true;

        // Clearing first stops a reused view from stacking handlers; obj passes the Props to
        // OnClick.
        NGUIClick click = GetChild<NGUIClick>(view, "btn101");
        click.ClearListener();
        click.onClick += OnClick;
        click.obj = props;

        UISprite button = GetChild<UISprite>(view, "btn101");
        button.enabled = true;
        UIImageButton ib = GetChild<UIImageButton>(view, "btn101");
        // Owned items get the purchased sprite in every state plus a check mark. Unowned ones show
        // the price with a money icon for Bucks or a coin icon for Coins, and use _pressed for the
        // other states.
        if ( props.Own ) {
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
            if ( props.Currency.Equals("Bucks")) {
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
            }else if ( props.Currency.Equals("Coins")) {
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

        // The hot badge appears only for the three IDs listed in IsHot.
        if ( IsHot(props) ) {
            GetChild<UISprite>(view, "hot01").enabled = true;
        } else {
            GetChild<UISprite>(view, "hot01").enabled = false;
        }

    }
    
    public override GameObject newView () 
    {
        return Res.ResManager.Instantiate<GameObject>("Prefabs/UI/shop_item");
    }

    public void OnClick(GameObject go, object obj)
    {
        Props props = obj as Props;
        // Owned items ignore clicks.
        if ( !props.Own ) {
            buyProp = props;
            BoxingStore.GetInstance().Buy(props, this);
            Reset();
            // These two follow-ups run right after Buy returns, and only in the BoxingBoxer level.
            // ShopSpecial_05 re-executes ProfileChoose for the profile list's current index, and
            // ShopSpecial_02 refreshes the gym view; both components are looked up under _UI.
            if ( props.PropID.Equals("ShopSpecial_05") && Application.loadedLevelName.Equals("BoxingBoxer") ) {
                int index = GameObjectPool.GetInstance().FindComponent<UIProfileListAdapter>("_UI").CurrentIndex;
                Commander.GetInstance().Execute(new ProfileChoose(index));
            }
            if ( props.PropID.Equals("ShopSpecial_02") && Application.loadedLevelName.Equals("BoxingBoxer") ) {
                GameObjectPool.GetInstance().FindComponent<GymAdapter>("_UI").Refresh();
            }
        }


    }

    public void OnBuy(BuyStatus buyStatus)
    {
        switch(buyStatus) {
        case BuyStatus.ok:
            Reset();
            BoxingAchievement.GetInstance().shopSpecialBuy++;
            SoundManager.GetInstance().PlayEffect("fx_purchased");
            if ( buyProp != null && buyProp.PropID.Equals("ShopSpecial_05") ) {
                // Takes the seventh DailyBonus row, so the table needs at least seven rows, and
                // sets its day to yesterday. Timer 00002 is then removed, and on either main menu
                // level LimitedCheck runs.
                DailyBonus dailyBonus = BoxingSqlite.GetInstance().SelectAll<DailyBonus>()[6];
                BoxingDailyBonus.SetDailyBonusDay(dailyBonus, AbsDailyBonusEvent.GetYestoday());
                BgTimer.GetInstance().Remove("00002");
                if( Application.loadedLevelName.Equals("BoxingMainMenu") || Application.loadedLevelName.Equals("BoxingMainMenuLow") ) {
                    Commander.GetInstance().Execute(new LimitedCheck());
                }
            }
            break;
        case BuyStatus.error_bucks:
            break;
        case BuyStatus.error_coins:
            break;
        case BuyStatus.error_own:
            break;
        }
        // Cleared for every status, so a later result cannot be matched to an old click.
        buyProp = null;
    }

    public void OnUse(UseStatus useStatus)
    {
        
    }
    /// <summary>
    /// Returns true for ShopSpecial_02, ShopSpecial_04 and ShopSpecial_05; any other ID is not hot.
    /// </summary>
    public bool IsHot(Props prop)
    {
        bool isHot = false;
        switch(prop.PropID) {
        case "ShopSpecial_02" :
            isHot = true;
            break;
        case "ShopSpecial_04" :
            isHot = true;
            break;
        case "ShopSpecial_05" :
            isHot = true;
            break;
        }
        return isHot;
    }

}
