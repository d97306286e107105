/*
 * Lists a boxer's props in a grid, with an equip or buy button on each row and a try-on preview.
 * ResetView paints each row from its Props: name, a description split over two labels, icon, and a
 * button whose sprite and caption depend on whether the prop is equipped, owned, or for sale for
 * coins or bucks. Clicking the button equips an owned prop or starts a purchase with this object
 * as listener, while clicking the row only tries the prop on. The nested Fitting keeps one tried
 * prop per boxer field and renders a BoxerInfo built from the boxer with those props applied.
 * Equip, OnTryClick and OnBuySuccess call Reset so the rows redraw with the new state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Jalrinor.Components;
using Jalrinor.Cs;
using Jalrinor.Excel.Json;
using Jalrinor.Res;
using Jalrinor.UI;
using Jalrinor.Boxing.Achievements;
using Object = UnityEngine.Object;
using Jalrinor.Events;
using Str = Jalrinor.Boxing.Utils.Res.Str;

public class UIProfileItemListAdapter : UIGridAdapter<Props>, PropsListener
{
    public GameObject boxer;
    /// <summary>
    /// The prop waiting for a purchase result; OnClick sets it, and OnBuySuccess consumes it and
    /// clears it.
    /// </summary>
    public Props buyProp;
    /// <summary>
    /// Try-on state shared by ResetView (the iconF mark), Equip, OnTryClick and Clear.
    /// </summary>
    public Fitting fitting = new Fitting();
    
    public override void ResetView(int index, GameObject view)
    {
        Props props = GetItem(index);


        // Rows come from a prefab, so every anchor and stretch component inside them is pointed at
        // this adapter's camera, and so is the stretch on the row root.
        SetChildCamera(view, uiCamera);

        UIStretch us = view.GetComponent<UIStretch>();
        us.uiCamera = uiCamera;
        us.relativeSize = us.relativeSize;

        // Filed name
        UILabel fileName = GetChild<UILabel>(view, "txt201");
        fileName.text = props.Name;
        fileName.enabled = true;

        // Field value
        UILabel fileValue = GetChild<UILabel>(view, "txt202");
        UILabel fileValue1 = GetChild<UILabel>(view, "txt202_1");
        // A description "a,b" puts a in txt202_1 and b in txt202, so "12,+3" shows "12" and "+3";
        // any parts after the second are not shown.
        if (props.Description.Contains(","))
        {
            string[] tmps = props.Description.Split(',');
            fileValue1.text = tmps[0];
            fileValue.text = tmps[1];
            fileValue.enabled = true;
            fileValue1.enabled = true;
        }
        else
        {
            // A plain description of "0.0" is shown as blank.
            fileValue.text = props.Description.Equals("0.0") ? string.Empty : props.Description;
            fileValue1.text = string.Empty;
            fileValue.enabled = true;
            fileValue1.enabled = false;
        }

        // Icon
        UISprite icon = GetChild<UISprite>(view, "icon");
        icon.atlas = NGUIRes.GetAtlas(props.Icon);
        icon.spriteName = NGUIRes.GetSpriteName(props.Icon);
        icon.enabled = true;
        // Button background
        UISprite btn = GetChild<UISprite>(view, "btn10");
        UIImageButton btnimg = GetChild<UIImageButton>(view, "btn10");
        // Coins
        UISprite coins = GetChild<UISprite>(view, "coin101");
        // Bucks
        UISprite bucks = GetChild<UISprite>(view, "money101");

        // The button state is chosen in priority order: equipped first, then owned, then for sale.
        bool isUsing = boxer.GetComponent<InitializerBoxer>().boxerInfo.Equiped(props);
        if (isUsing)
        {
            // An equipped prop uses the same sprite for all four button states, with no caption
            // and no price.
            btn.atlas = NGUIRes.GetAtlas("UI/Public_02.equipped_01");
            btn.spriteName = NGUIRes.GetSpriteName("UI/Public_02.equipped_01");
            btn.enabled = true;
            btnimg.normalSprite = btn.spriteName;
            btnimg.hoverSprite = btn.spriteName;
            btnimg.pressedSprite = btn.spriteName;
            btnimg.disabledSprite = btn.spriteName;
			
            GetChild<UILabel>(view, "txt203").text = string.Empty;
            GetChild<UILabel>(view, "txt203").enabled = false;
            GetChild<UILabel>(view, "btn10/txt204").text = string.Empty;
            GetChild<UILabel>(view, "btn10/txt204").enabled = false;
            coins.enabled = false;
            bucks.enabled = false;
        }
        else if (props.Own)
        {
            // An owned prop shows the EQUIP caption, and its hover, pressed and disabled states
            // use the sprite name with a "_pressed" suffix.
            btn.atlas = NGUIRes.GetAtlas("UI/Public_03.button_09_9@37,17,134,30");
            btn.spriteName = NGUIRes.GetSpriteName("UI/Public_03.button_09_9@37,17,134,30");
            btn.enabled = true;
            btnimg.normalSprite = btn.spriteName;
            btnimg.hoverSprite = btn.spriteName + "_pressed";
            btnimg.pressedSprite = btn.spriteName + "_pressed";
            btnimg.disabledSprite = btn.spriteName + "_pressed";

            GetChild<UILabel>(view, "txt203").text = string.Empty;
            GetChild<UILabel>(view, "txt203").enabled = false;
            GetChild<UILabel>(view, "btn10/txt204").text = Str.EQUIP;
            GetChild<UILabel>(view, "btn10/txt204").enabled = true;
            coins.enabled = false;
            bucks.enabled = false;
        }
        else
        {
            // A prop for sale shows its price in txt203, with the coin sprite when Currency equals
            // "Coins" and the bucks sprite for any other value.
            btn.atlas = NGUIRes.GetAtlas("UI/Public_02.button_10_9@48,18,131,35");
            btn.spriteName = NGUIRes.GetSpriteName("UI/Public_02.button_10_9@48,18,131,35");
            btn.enabled = true;
            btnimg.normalSprite = btn.spriteName;
            btnimg.hoverSprite = btn.spriteName + "_pressed";
            btnimg.pressedSprite = btn.spriteName + "_pressed";
            btnimg.disabledSprite = btn.spriteName + "_pressed";

            GetChild<UILabel>(view, "txt203").text = props.NumCurrency.ToString();
            GetChild<UILabel>(view, "txt203").enabled = true;
            GetChild<UILabel>(view, "btn10/txt204").text = string.Empty;
            GetChild<UILabel>(view, "btn10/txt204").enabled = false;
            if (props.Currency.Equals("Coins"))
            {
                coins.enabled = true;
                bucks.enabled = false;
            }
            else
            {
                coins.enabled = false;
                bucks.enabled = true;
            }
        }

        // iconF marks the prop that is currently tried on in its field.
        if (fitting.Trying(props))
        {
            GetChild<UISprite>(view, "iconF").enabled = true;
        }
        else
        {
            GetChild<UISprite>(view, "iconF").enabled = false;
        }

        GetChild<UISprite>(view, "frame10").enabled = true;

        NGUIClick click = GetChild<NGUIClick>(view, "btn10");
        click.obj = props;
        // The listeners are cleared before one is added, so a reused view does not stack handlers
        // across redraws.
        click.ClearListener();
        click.onClick += OnClick;

        NGUIClick click2 = view.GetComponent<NGUIClick>();
        click2.obj = props;
        click2.ClearListener();
        click2.onClick += OnTryClick;
    }

    public override GameObject newView()
    {
        // Each new row is built from the prefab with its scale reset to one.
        GameObject go = ResManager.Instantiate<GameObject>("Prefabs/UI/boxer_profile_item");
        go.transform.localScale = Vector3.one;
        return go;
    }

    private void OnClick(GameObject go, object obj)
    {
        Props props = (Props) obj;

        // Owned props are equipped straight away; any other prop starts a purchase, whose result
        // comes back through OnBuySuccess or OnBuyFail.
        if (props.Own)
        {
            Equip(props);
            SoundManager.GetInstance().PlayEffect("fx_change_clothes");
        }
        else
        {
            buyProp = props;
            BoxingSqlite.GetInstance().Buy(props, this);
            SoundManager.GetInstance().PlayEffect("fx_change_clothes", 1f);
        }
    }

    private void Equip(Props props)
    {
        // Sets the prop on the saved boxer and also tries it on, so the preview matches. It then
        // stores the Player row, posts a BeltEvent for any prop whose ID contains "Belt", and
        // redraws the rows.
        BoxerInfo boxerInfo = boxer.GetComponent<InitializerBoxer>().boxerInfo;
        boxerInfo.SetProp(props);
		fitting.Try(props);
		fitting.Refresh(boxerInfo, boxer.GetComponent<InitializerBoxer>().renderBoxer);
        BoxingSqlite.GetInstance().InsertOrUpdate<Player>(boxerInfo.boxer);
        if (props.PropID.Contains("Belt"))
        {
            EventManager.GetInstance().Post(new BeltEvent());
        }
        Reset();
    }

    /// <summary>
    /// Only changes the preview and the rows; nothing is stored.
    /// </summary>
    private void OnTryClick(GameObject go, object obj)
    {
        Props props = (Props) obj;
        fitting.Try(props);
        BoxerInfo boxerInfo = boxer.GetComponent<InitializerBoxer>().boxerInfo;
        fitting.Refresh(boxerInfo, boxer.GetComponent<InitializerBoxer>().renderBoxer);

        if (props.PropID.Contains("Belt"))
        {
            EventManager.GetInstance().Post(new BeltEvent());
        }
        Reset();
		SoundManager.GetInstance().PlayEffect("fx_change_clothes");
    }

    public void Clear()
    {
        BoxerInfo boxerInfo = boxer.GetComponent<InitializerBoxer>().boxerInfo;
        // Drops every try-on, redraws the boxer with only its saved props, and posts a BeltEvent
        // whatever was tried.
        fitting.Clear();
        fitting.Refresh(boxerInfo, boxer.GetComponent<InitializerBoxer>().renderBoxer);

        EventManager.GetInstance().Post(new BeltEvent());
    }

    public void OnBuySuccess()
    {
        // Redraws first, then equips the bought prop, and Equip redraws again.
        Reset();

        if (buyProp != null)
        {
            Equip(buyProp);
            // Buying "Gloves_05" also sets the seventh daily-bonus entry (index 6) to GetYestoday;
            // this entry feeds the IsDailyBonusDay check on day 7 in the daily bonus calendar.
            if (buyProp.PropID.Equals("Gloves_05"))
            {
                DailyBonus db = BoxingSqlite.GetInstance().SelectAll<DailyBonus>()[6];
                BoxingDailyBonus.SetDailyBonusDay(db, AbsDailyBonusEvent.GetYestoday());
            }

            LTOffer.Check(buyProp.PropID);

            buyProp = null;
        }

        // The purchase counter and the sound run even when no prop was pending.
        BoxingAchievement.GetInstance().customizationBuy++;
        SoundManager.GetInstance().PlayEffect("fx_purchased");
    }

    public void OnBuyFail()
    {
    }

    /// <summary>
    /// Maps each boxer field name to the prop being tried there.
    /// </summary>
    public class Fitting
    {
        private Dictionary<string, Props> props = new Dictionary<string, Props>();

        public void Try(Props prop)
        {
            // Keyed by field name, so a new try replaces the earlier prop in the same field;
            // trying two gloves keeps only the second.
            props[BoxerInfo.FieldName(prop)] = prop;
        }
        public bool Trying(Props prop)
        {
            Props p = null;
            if (props.TryGetValue(BoxerInfo.FieldName(prop), out p))
            {
                // A prop counts as tried only if its UID matches the prop stored for its field.
                return prop.UID.Equals(p.UID);
            }
            return false;
        }

        /// <summary>
        /// Returns null when nothing is tried for that field.
        /// </summary>
        public Props Get(string fieldName)
        {
            try
            {
                Props p = null;
                if (props.TryGetValue(fieldName, out p))
                {
                    return p;
                }
            }
            catch (Exception)
            {

            }
            return null;
        }
        public void Clear()
        {

            props.Clear();
        }

        public void Refresh(BoxerInfo boxerInfo, RenderBoxer renderBoxer)
        {
            // The tried props go onto a new BoxerInfo built from the passed one, and that new
            // object is rendered, so SetProps here does not change the passed boxerInfo.
            BoxerInfo clone = new BoxerInfo(boxerInfo);
            clone.SetProps(new List<Props>(props.Values));
            renderBoxer.Set(clone);
        }
    }
}
