/*
 * Main menu state, used both for the first entry into the menu and for every return to it. A null
 * usurped marks the first entry. That entry resets the menu panels and popups and plays the intro
 * animations unless firstOpen is set. From the intro's END callback it then reveals the buttons
 * and guide hints that match the play-progress flags. Later entries use the base transitions, with
 * a plain fade when the career map is on the other side, and re-run the daily bonus icon check and
 * the limited offer check.
 */
using System;
using UnityEngine;
using Jalrinor.Cs;

public class MainMenuCharac : BoxingUIDominator
{
    public MainMenuCharac()
    {
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.MainMenu;
    }

    public override string GoName()
    {
        return "UI_MainMenu_Camera";
    }

    public override string PanelName()
    {
        return "mainmenupanel";
    }

    public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info)
    {
        // Restores normal time on every entry, whatever value another state left it at.
        Time.timeScale = 1;

        // usurped is null only when nothing was shown before, so this branch handles returns to
        // the menu.
        if (usurped != null)
        {
            base.Usurp(epic, usurped, info);
            
            SingletonScript<Commander>.GetInstance().Execute(new DailyBonusIconCheck());
            SingletonScript<Commander>.GetInstance().Execute(new LimitedCheck());
        }
        else
        {
            InitMain();

            // With firstOpen set, no intro plays, and the buttons that InitMain deactivated stay
            // hidden.
            if(!BoxingMem.GetInstance().firstOpen)
            {
                BoxingUIEpic.RunUICommand("titlepanelmain", "mm_topIn");
                BoxingUIEpic.RunUICommand("mainmenupanel01", "mm_bottomIn", delegate(UICommandState state)
                {
                    // Only END matters here: the buttons appear after the bottom intro has
                    // finished.
                    if(state != UICommandState.END)
                    {
                        return;
                    }

                    goPool.Find("btn_mm_achieve").SetActiveRecursively(true);
                    SingletonScript<UICommander>.GetInstance().Execute("btn_mm_achieve", UIEffect.GetInstance().Find("mm_btn_achieveIn"));
                    SingletonScript<UICommander>.GetInstance().Execute("btn_mm_achieve", UIEffect.GetInstance().Find("mm_btn_achieveInAlpha"));

                    // The daily bonus button and its check appear only once playedOnce is set.
                    if(BoxingPref.GetInstance().playedOnce)
                    {
                        goPool.Find("btn_mm_dailybonus").SetActiveRecursively(true);
                        SingletonScript<UICommander>.GetInstance().Execute("btn_mm_dailybonus", UIEffect.GetInstance().Find("mm_btn_dailybonusIn"));
                        SingletonScript<UICommander>.GetInstance().Execute("btn_mm_dailybonus", UIEffect.GetInstance().Find("mm_btn_dailybonusInAlpha"));

                        Commander.GetInstance().Execute(new DailyBonusCheck());
                    }

                    Commander.GetInstance().Execute(new LimitedCheck());

                    // The quick play hint stays visible until playedOnce is set.
                    if(BoxingPref.GetInstance().playedOnce)
                    {
                        goPool.FindComponent<UISprite>("btn_mm_quickplay_guide").enabled = false;
                        goPool.FindComponent<UILabel>("btn_mm_quickplay_guide_txt").enabled = false;
                    }
                    else
                    {
                        goPool.FindComponent<UISprite>("btn_mm_quickplay_guide").enabled = true;
                        goPool.FindComponent<UILabel>("btn_mm_quickplay_guide_txt").enabled = true;
                    }

                    // The gym hint shows only for playedOnce true with gymOnce false; any other
                    // pair of values turns it off.
                    if(BoxingPref.GetInstance().playedOnce && 
                       !BoxingPref.GetInstance().gymOnce)
                    {
                        goPool.FindComponent<UISprite>("btn_mm_gym_guide").enabled = true;
                        goPool.FindComponent<UILabel>("btn_mm_gym_guide_txt").enabled = true;
                    }
                    else
                    {
                        goPool.FindComponent<UISprite>("btn_mm_gym_guide").enabled = false;
                        goPool.FindComponent<UILabel>("btn_mm_gym_guide_txt").enabled = false;
                    }
                });

            }

            // An ad shows only when playedOnce and firstAd are both set. firstAd is cleared right
            // after in every case, so later first entries while BoxingMem keeps it cleared show
            // none.
            if (BoxingPref.GetInstance().playedOnce)
            {
                if (BoxingMem.GetInstance().firstAd)
                {
                    Platform.ShowAds();
                }
            }

            BoxingMem.GetInstance().firstAd = false;
            
            // Logs the first main menu display once, then sets the flag so that it is not logged
            // again.
            if (!FlurryLoggerUtils.GetInstance().mainmenu_first)
            {
                FlurryLogger.MainMenu_Displayed_First();
                FlurryLoggerUtils.GetInstance().mainmenu_first = true;
            }
        }
    }

    public override void Usurped(AbsUIEpic epic, AbsUIDominator usurper, object info)
    {
        // An incoming CareerMap is matched with a panel fade, pairing with CareerMapCharac.Usurp
        // fading itself in.
        if (usurper.Name.Equals(BoxingUIEpic.CharacterName.CareerMap))
        {
            BoxingUIEpic.RunUICommand(PanelName(), "fadeOut", OnHideState);
        }
        else
        {
            base.Usurped(epic, usurper, info);
        }
    }

    public override void Suppress(AbsUIEpic epic, AbsUIDominator suppressed, object info)
    {
        if (suppressed.Name.Equals(BoxingUIEpic.CharacterName.CareerMap))
        {
            BoxingUIEpic.RunUICommand(PanelName(), "fadeIn", OnShowState);
        }
        else
        {
            base.Suppress(epic, suppressed, info);
        }

        // These checks run on every return, whichever animation was chosen.
        SingletonScript<Commander>.GetInstance().Execute(new DailyBonusIconCheck());
        SingletonScript<Commander>.GetInstance().Execute(new LimitedCheck());
    }

    /// <summary>
    /// Shows the menu panel, closes the popups listed below, and deactivates the three buttons; the
    /// intro callback later reveals the achieve button and, when playedOnce is set, the daily bonus
    /// button.
    /// </summary>
    private void InitMain()
    {
        UISwitcher o = UISwitcher.GetInstance();
        o.Show("mainmenupanel");
        o.HidePopup("achievementspanel");
        o.HidePopup("limitedtimeofferpanel");
        SoundManager.GetInstance().CheckAndPlay();
        o.HidePopup("creditspanel");
        o.HidePopup("helppanel");
        o.HidePopup("quitgamepanel");
        o.HidePopup("quitgamepanelAd");
        o.HidePopup("dailybonuspanel");

        goPool.Find("btn_mm_achieve").SetActiveRecursively(false);
        goPool.Find("btn_mm_dailybonus").SetActiveRecursively(false);
        goPool.Find("btn_mm_limited").SetActiveRecursively(false);
    }

    public override void OnShowState(UICommandState state)
    {
        switch (state)
        {
            case UICommandState.BEGIN:
                // Activated at BEGIN and deactivated at END, so the panel stays active through
                // both animations.
                goPool.Find("mainmenupanel").SetActiveRecursively(true);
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
                goPool.Find("mainmenupanel").SetActiveRecursively(false);
                break;
        }
    }
}
