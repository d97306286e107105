/*
 * Lists skills from the database in a gallery, with a button whose look depends on whether the
 * skill is owned and whether the current player has it equipped. The player comes from the
 * SkillPunchAdapter found in the pool. Clicking an owned skill equips it into the slot chosen by
 * skillIndex, saves the player and posts SkillPunchEvent so the slot display reloads. Clicking an
 * unowned skill remembers it and starts a store purchase with this adapter as listener; OnBuy then
 * equips it on success. Both paths rebuild the views afterwards.
 */
using System.Collections.Generic;
using Jalrinor.Events;
using Jalrinor.Res;
using Jalrinor.Excel.Json;
using Jalrinor.Stores;


using Jalrinor.Boxing.Stores;
using Jalrinor.Boxing.Achievements;

using Jalrinor.Cs;
using Jalrinor.Components;
using UnityEngine;

public class SkillAdapter : AbsUIGalleryAdapter<Skill>, StoreListener
{

    /// <summary>
    /// Skill awaiting a purchase result. A second click on an unowned skill before the result
    /// arrives replaces it, and it is cleared once equipped.
    /// </summary>
    Skill buyProp;

    SkillPunchAdapter spAdapter;
    /// <summary>
    /// Value 1 targets the first skill slot; any other value targets the second.
    /// </summary>
    public int skillIndex;

    void Start()
    {
        Init(false);
    }

    public void Init(bool show)
    {
        // The slot overview supplies the current player whose equipped skills decide each button's
        // state; it is looked up first, since the callback below may run at once.
        spAdapter = GameObjectPool.GetInstance().FindComponent<SkillPunchAdapter>("SkillPunch");

        YxThreadHandler.GetInstance().Run<List<Skill>>(delegate()
        {
            return BoxingSqlite.GetInstance().SelectAll<Skill>();
        }, delegate(List<Skill> obj)
        {
            if (show)
            {
                uiGallery.gameObject.SetActiveRecursively(show);
            }

            Items = obj;
            Reset(false);

            if (!show)
            {
                uiGallery.gameObject.SetActiveRecursively(show);
                // The panel is switched off only on the hide path.
                panel.enabled = false;
            }
        });
    }

    public override void ResetView(int index, GameObject view)
    {
        base.ResetView(index, view);
        SetChildCamera(view, uiCamera);

        view.GetComponent<UISkillItem>().uiGallery = uiGallery;

        Skill prop = GetItem(index);

        UIStretch stretch = view.GetComponent<UIStretch>();
        stretch.uiCamera = uiCamera;

        UISprite buySprite = ComponentHelper.GetChild<UISprite>(view, "btn31");
        UIImageButton buyButton = ComponentHelper.GetChild<UIImageButton>(view, "btn31");

        UILabel nameLabel = ComponentHelper.GetChild<UILabel>(view, "txt31");
        UILabel descLabel = ComponentHelper.GetChild<UILabel>(view, "txt32");
        UILabel moneyLabel = ComponentHelper.GetChild<UILabel>(view, "txt50");
        UILabel unlockLabel = ComponentHelper.GetChild<UILabel>(view, "txt51");

        UISprite icon = ComponentHelper.GetChild<UISprite>(view, "skill101");
        icon.atlas = NGUIRes.GetAtlas(prop.Icon);
        icon.spriteName = NGUIRes.GetSpriteName(prop.Icon);

        nameLabel.text = prop.Name;
        nameLabel.enabled = true;

        descLabel.text = prop.Description;
        descLabel.enabled = true;

        // Three states. Owned and equipped shows the equipped image with the price hidden. Owned
        // but not equipped shows the unlock label. Not owned shows the price and currency icon.
        // The equipped check reads PlayerInfo, which loads the player from the database if none is
        // cached.
        if (prop.Own
            && spAdapter.PlayerInfo.Equiped(prop))
        {
            ComponentHelper.GetChild<UISprite>(view, "coin11").enabled = false;
            ComponentHelper.GetChild<UISprite>(view, "money11").enabled = false;

            moneyLabel.enabled = false;
            unlockLabel.enabled = false;

            buySprite.atlas = NGUIRes.GetAtlas("UI/Public_02.equipped_01");
            buySprite.spriteName = NGUIRes.GetSpriteName("UI/Public_02.equipped_01");
            buySprite.enabled = true;


            // All four button states get the same sprite, so the equipped button does not change
            // look when hovered or pressed.
            buyButton.normalSprite = buySprite.spriteName;
            buyButton.hoverSprite = buySprite.spriteName;
            buyButton.pressedSprite = buySprite.spriteName;
            buyButton.disabledSprite = buySprite.spriteName;
        }
        else if (prop.Own)
        {
            moneyLabel.enabled = false;
            unlockLabel.enabled = true;

            buySprite.atlas = NGUIRes.GetAtlas("UI/Public_03.button_09_9@37,17,134,30");
            buySprite.spriteName = NGUIRes.GetSpriteName("UI/Public_03.button_09_9@37,17,134,30");
            buySprite.enabled = true;

            buyButton.normalSprite = buySprite.spriteName;
            // The other states use the same name with "_pressed" appended, so a sprite named X
            // shows X_pressed on hover, press and disable.
            buyButton.hoverSprite = buySprite.spriteName + "_pressed";
            buyButton.pressedSprite = buySprite.spriteName + "_pressed";
            buyButton.disabledSprite = buySprite.spriteName + "_pressed";

            ComponentHelper.GetChild<UISprite>(view, "coin11").enabled = false;
            ComponentHelper.GetChild<UISprite>(view, "money11").enabled = false;

        }
        else
        {
            buySprite.atlas = NGUIRes.GetAtlas("UI/Public_02.button_10_9@48,18,131,35");
            buySprite.spriteName = NGUIRes.GetSpriteName("UI/Public_02.button_10_9@48,18,131,35");
            buySprite.enabled = true;

            buyButton.normalSprite = buySprite.spriteName;
            buyButton.hoverSprite = buySprite.spriteName + "_pressed";
            buyButton.pressedSprite = buySprite.spriteName + "_pressed";
            buyButton.disabledSprite = buySprite.spriteName + "_pressed";

            moneyLabel.enabled = true;
            unlockLabel.enabled = false;

            moneyLabel.text = prop.NumCurrency.ToString();

            // "Coins" shows the coin icon and "Bucks" the money icon. Any other currency string
            // leaves both icons as this reused view last had them.
            switch (prop.Currency)
            {
                case "Coins":
                    ComponentHelper.GetChild<UISprite>(view, "coin11").enabled = true;
                    ComponentHelper.GetChild<UISprite>(view, "money11").enabled = false;
                    break;
                case "Bucks":
                    ComponentHelper.GetChild<UISprite>(view, "coin11").enabled = false;
                    ComponentHelper.GetChild<UISprite>(view, "money11").enabled = true;
                    break;
                default:
                    break;
            }
        }

        NGUIClick click = ComponentHelper.GetChild<NGUIClick>(view, "btn31");
        click.obj = prop;
        // Clearing first keeps a reused view from also acting for the skill it showed before.
        click.ClearListener();
        click.onClick += OnItemClick;
    }

    public override GameObject newView()
    {
        GameObject go = ResManager.Instantiate<GameObject>("Prefabs/UI/skill_item");
        go.transform.localScale = Vector3.one;

        return go;
    }

    private void OnItemClick(GameObject go, object obj)
    {
        Skill item = (Skill)obj;

        // Either branch is followed by a rebuild. A purchase may finish later, and OnBuy rebuilds
        // again then.
        if (item.Own)
        {
            Equip(item);
        }
        else
        {
            buyProp = item;
            BoxingStore.GetInstance().Buy(item, this);
        }

        Reset();
    }

    /// <summary>
    /// Writes the skill's UID into the chosen slot and saves the player. It then posts
    /// SkillPunchEvent, whose handler in SkillPunchAdapter reloads the player and redraws the slot
    /// icons.
    /// </summary>
    private void Equip(Skill item)
    {
        if (skillIndex == 1)
        {
            spAdapter.PlayerInfo.boxer.Skill1 = item.UID;
        }
        else
        {
            spAdapter.PlayerInfo.boxer.Skill2 = item.UID;
        }

        BoxingSqlite.GetInstance().InsertOrUpdate<Player>(spAdapter.PlayerInfo.boxer as Player);

        SkillPunchEvent evnt = new SkillPunchEvent();
        EventManager.GetInstance().Post<SkillPunchEvent>(evnt);

        // skillCount is set to 2 only when both slots hold a non-empty value other than "0.0";
        // otherwise it is left unchanged.
        if (!string.IsNullOrEmpty(spAdapter.PlayerInfo.boxer.Skill1)
            && !string.IsNullOrEmpty(spAdapter.PlayerInfo.boxer.Skill2)
            && !spAdapter.PlayerInfo.boxer.Skill1.Equals("0.0")
            && !spAdapter.PlayerInfo.boxer.Skill2.Equals("0.0"))
        {
            BoxingAchievement.GetInstance().skillCount = 2;
        }
    }

    /// <summary>
    /// Only SUCCESSED has an effect: it plays the purchase sound, equips the pending skill if one
    /// is set, rebuilds the views and increments skillBuy. Any other status leaves buyProp as it
    /// is.
    /// </summary>
    public void OnBuy(BuyStatus buyStatus)
    {
        switch (buyStatus)
        {
            case BuyStatus.SUCCESSED:
                SoundManager.GetInstance().PlayEffect("fx_purchased");
                if (buyProp != null)
                {
                    Equip(buyProp);
                    buyProp = null;
                }
                Reset();

                BoxingAchievement.GetInstance().skillBuy++;
                break;
            default:
                break;
        }
    }

    public void OnUse(UseStatus useStatus)
    {
        
    }
}
