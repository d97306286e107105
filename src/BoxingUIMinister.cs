/*
 * Runs the open and close steps of the game's popup screens, with one subclass per screen. Each
 * subclass gives a target object name (GoName) and a popup name (PanelName). Assist runs a
 * "dialogIn" UI command on the GoName object, and UISwitcher shows the popup when that command
 * reports OnStart. Retire runs "dialogOut" and hides the popup only when it reports OnComplete, so
 * the panel stays up until its exit animation ends. Subclasses wrap these base calls with
 * Commander commands, the pop-out sound, platform feature views or ads, or close events. An empty
 * GoName makes the base Assist and Retire do nothing, so no popup is toggled.
 */
using UnityEngine;
using static Jalrinor.Boxing.Utils.Res.Str;
using Jalrinor.Events;

using Jalrinor.Cs.Delegates;
using Jalrinor.Cs;

public abstract class BoxingUIMinister : AbsUIMinister
{
    public BoxingUIMinister()
    {
        // Both singletons are fetched once at construction and held for the object's lifetime; the
        // hide handlers in subclasses use them long after Assist has returned.
        goPool = GameObjectPool.GetInstance();
        uiSwitcher = UISwitcher.GetInstance();
    }

    public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        // GoName is virtual and is re-read on every call. Subclasses that return null skip the
        // command, and with it the OnShowState callback that would show the popup.
        if (!string.IsNullOrEmpty(GoName()))
        {
            // RunUICommand reports the animation's progress to OnShowState, and that callback is
            // the only place in the base class that shows the popup.
            BoxingUIEpic.RunUICommand(GoName(), "dialogIn", new UICommander.OnState(OnShowState));
        }
    }

    public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        if (!string.IsNullOrEmpty(GoName()))
        {
            BoxingUIEpic.RunUICommand(GoName(), "dialogOut", new UICommander.OnState(OnHideState));
        }
    }

    public virtual void OnShowState(UICommandState state)
    {
        switch (state)
        {
            // The popup is shown at the start of the in-animation, so the panel is already visible
            // while it animates in.
            case UICommandState.OnStart:
                if (!string.IsNullOrEmpty(PanelName()))
                {
                    uiSwitcher.ShowPopup(PanelName());
                }

                break;
            case UICommandState.OnComplete:
                break;
        }
    }

    public virtual void OnHideState(UICommandState state)
    {
        switch (state)
        {
            case UICommandState.OnStart:
                break;
            case UICommandState.OnComplete:
                // The popup is hidden only after the out-animation completes; hiding it at OnStart
                // would remove the panel before its exit animation plays.
                if (!string.IsNullOrEmpty(PanelName()))
                {
                    uiSwitcher.HidePopup(PanelName());
                }

                break;
        }
    }

    /// <summary>
    /// Name of the object that receives the dialog commands; null or empty turns the base Assist
    /// and Retire into no-ops.
    /// </summary>
    public abstract string GoName();

    /// <summary>
    /// Popup name given to UISwitcher; null or empty skips only the show or hide step and leaves
    /// the animation command untouched.
    /// </summary>
    public abstract string PanelName();

    /// <summary>
    /// Set in the constructor; SkillLockedCharc uses it to locate the SkillPunch component after
    /// its popup closes.
    /// </summary>
    protected GameObjectPool goPool;

    protected UISwitcher uiSwitcher;
}

public class AchieveCharc : BoxingUIMinister
{
    public AchieveCharc()
        : base()
    {
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.Achieve;
    }

    public override string GoName()
    {
        return "UI_Achieve_Camera";
    }

    public override string PanelName()
    {
        return "achievementspanel";
    }

    /// <summary>
    /// The base call comes first so the dialog animation starts before the achievement list is
    /// initialised. The analytics call then reads achieveCount from the "Achievement" component
    /// found through the object pool.
    /// </summary>
    public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        base.Assist(epic, dominator, info);
        Commander.GetInstance().Execute(new AchievementInit(true));
        SoundManager.GetInstance().PlayEffect("fx_menu_popout");
        //流水点
        FlurryLogger.Achievement_Open(GameObjectPool.GetInstance().FindComponent<UIAchieveItemListAdapter>("Achievement").achieveCount);
    }

    public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        base.Retire(epic, dominator, info);
    }
}

public class DailyBonusCharc : BoxingUIMinister
{
    public DailyBonusCharc()
        : base()
    {
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.DailyBonus;
    }

    public override string GoName()
    {
        return "UI_Achieve_Camera";
    }

    public override string PanelName()
    {
        return "dailybonuspanel";
    }

    public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        base.Assist(epic, dominator, info);
        // After the daily bonus display is switched on, the open is logged with login_day plus
        // one, so a stored login_day of 0 is logged as day 1.
        Commander.GetInstance().Execute(new DailyBonusShow(true));
        //流水点
        FlurryLogger.DailyBonus_Open(FlurryLoggerUtils.GetInstance().login_day+1);
    }

    /// <summary>
    /// Closing switches the daily bonus display off and then runs LimitedInit, so the limited-time
    /// offer is initialised every time this popup closes.
    /// </summary>
    public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        base.Retire(epic, dominator, info);
        Commander.GetInstance().Execute(new DailyBonusShow(false));
        Commander.GetInstance().Execute(new LimitedInit());
    }
}

public class LimitedCharc : BoxingUIMinister
{
    public LimitedCharc()
        : base()
    {
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.Limited;
    }

    public override string GoName()
    {
        return "UI_Achieve_Camera";
    }

    public override string PanelName()
    {
        return "limitedtimeofferpanel";
    }

    public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        base.Assist(epic, dominator, info);
        SoundManager.GetInstance().PlayEffect("fx_menu_popout");
    }

    public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        base.Retire(epic, dominator, info);
    }
}

public class QuitGameCharc : BoxingUIMinister
{
    public QuitGameCharc()
        : base()
    {
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.QuitGame;
    }

    public override string GoName()
    {
        return "UI_Achieve_Camera";
    }

    /// <summary>
    /// The choice is made on every call: the ad variant is used when Platform reports a full-screen
    /// small ad ready, otherwise the plain panel. Show and hide can therefore resolve to different
    /// names.
    /// </summary>
    public override string PanelName()
    {
        return Platform.IsFullScreenSmallIsReady()
               ? "quitgamepanelAd"
               : "quitgamepanel";
    }

    public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        base.Assist(epic, dominator, info);
        Commander.GetInstance().Execute(new QuitShow(true));
        SoundManager.GetInstance().PlayEffect("fx_menu_popout");
        // Exit ads are shown after the popup command starts and are hidden at the end of Retire,
        // whatever the player chose.
        Platform.ShowExitAds();
    }

    public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        base.Retire(epic, dominator, info);
        Commander.GetInstance().Execute(new QuitShow(false));

        // info carries the player's choice as an int matching RetireType. Null means no choice is
        // acted on, and No (value 1) matches no case. For example, info = 2 maps to MoreGames and
        // runs that command before the ads are hidden.
        if (info != null)
        {
            switch ((RetireType)(int)info)
            {
                case RetireType.Yes:
                    Commander.GetInstance().Execute(new Quit());
                    break;
                case RetireType.MoreGames:
                    Commander.GetInstance().Execute(new MoreGames());
                    break;
            }
        }

        // Runs on every Retire, after any Quit or MoreGames command has been issued.
        Platform.HideExitAds();
    }

    /// <summary>
    /// Replaces the base hide step. PanelName is re-evaluated at hide time and ad readiness may
    /// have changed since the show, so both popup names are hidden to cover whichever one was
    /// opened.
    /// </summary>
    public override void OnHideState(UICommandState state)
    {
        switch (state)
        {
            case UICommandState.OnStart:
                break;
            case UICommandState.OnComplete:
                if (!string.IsNullOrEmpty(PanelName()))
                {
                    //2条都隐藏
                    uiSwitcher.HidePopup("quitgamepanel");
                    uiSwitcher.HidePopup("quitgamepanelAd");
                }

                break;
        }
    }

    /// <summary>
    /// Values are Yes = 0, No = 1 and MoreGames = 2; Retire receives them as a plain int through
    /// info.
    /// </summary>
    public enum RetireType
    {
        Yes,
        No,
        MoreGames
    }
}

public class HelpCharc : BoxingUIMinister
{
    public HelpCharc()
        : base()
    {
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.Help;
    }

    public override string GoName()
    {
        return "UI_Achieve_Camera";
    }

    public override string PanelName()
    {
        return "helppanel";
    }

    public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        base.Assist(epic, dominator, info);
        SoundManager.GetInstance().PlayEffect("fx_menu_popout");
    }

    public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        base.Retire(epic, dominator, info);
    }
}

public class CreditsCharc : BoxingUIMinister
{
    public CreditsCharc()
        : base()
    {
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.Credits;
    }

    public override string GoName()
    {
        return "UI_Achieve_Camera";
    }

    public override string PanelName()
    {
        return "creditspanel";
    }

    public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        base.Assist(epic, dominator, info);
        SoundManager.GetInstance().PlayEffect("fx_menu_popout");
    }

    public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        base.Retire(epic, dominator, info);
    }
}

public class RagePunchCharc : BoxingUIMinister
{
    public RagePunchCharc()
        : base()
    {
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.RagePunch;
    }

    public override string GoName()
    {
        return "UI_RagePunch_Camera";
    }

    public override string PanelName()
    {
        return "gympanel05";
    }

    /// <summary>
    /// Uses the left-panel commands instead of the base dialog animation.
    /// </summary>
    public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        // The state callback is still the shared OnShowState, so gympanel05 is shown at the
        // command's OnStart just as with the base dialog.
        BoxingUIEpic.RunUICommand(GoName(), "leftPanelIn", new UICommander.OnState(OnShowState));
        Commander.GetInstance().Execute(new BoxerRagePunch(true));
        SoundManager.GetInstance().PlayEffect("fx_menu_popout");
    }

    public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        // Mirrors Assist with leftPanelOut; OnHideState hides gympanel05 once the slide-out
        // completes, and the rage punch mode is switched off straight away.
        BoxingUIEpic.RunUICommand(GoName(), "leftPanelOut", new UICommander.OnState(OnHideState));
        Commander.GetInstance().Execute(new BoxerRagePunch(false));
    }
}

public class SkillCharc : BoxingUIMinister
{
    public SkillCharc()
        : base()
    {
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.Skill;
    }

    public override string GoName()
    {
        return "UI_Skill_Camera";
    }

    public override string PanelName()
    {
        return "gympanel04";
    }

    public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        BoxingUIEpic.RunUICommand(GoName(), "leftPanelIn", new UICommander.OnState(OnShowState));
        // info must hold a boxed int, which is passed to BoxerSkill. A null info throws when it is
        // unboxed here.
        Commander.GetInstance().Execute(new BoxerSkill(true, (int)info));
        SoundManager.GetInstance().PlayEffect("fx_menu_popout");
    }

    public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        BoxingUIEpic.RunUICommand(GoName(), "leftPanelOut", new UICommander.OnState(OnHideState));
        // Closing always passes the fixed value 1, whatever value Assist received.
        Commander.GetInstance().Execute(new BoxerSkill(false, 1));
    }
}

public class NotificationGuideCharc : BoxingUIMinister
{
    public NotificationGuideCharc()
        : base()
    {
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.NotificationGuide;
    }

    public override string GoName()
    {
        return "UI_NotificationGuide_Camera";
    }

    public override string PanelName()
    {
        return "notificationpanel";
    }

    public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        base.Assist(epic, dominator, info);
        SoundManager.GetInstance().PlayEffect("fx_menu_popout");
    }

    public override void OnHideState(UICommandState state)
    {
        // The base runs first, so at OnComplete the popup is hidden before GymNext executes.
        base.OnHideState(state);

        switch (state)
        {
            case UICommandState.OnStart:
                break;
            case UICommandState.OnComplete:
                Commander.GetInstance().Execute(new GymNext());
                break;
        }
    }
}

public class SkillLockedCharc : BoxingUIMinister
{
    public SkillLockedCharc()
        : base()
    {
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.SkillLocked;
    }

    public override string GoName()
    {
        return "UI_SkillLocked_Camera";
    }

    public override string PanelName()
    {
        return "skilllockedpanel";
    }

    public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        base.Assist(epic, dominator, info);
        SoundManager.GetInstance().PlayEffect("fx_menu_popout");
    }

    public override void OnHideState(UICommandState state)
    {
        // The base hide runs first; when the out-animation completes, the SkillPunch adapter found
        // through the pool is told to refresh.
        base.OnHideState(state);

        switch (state)
        {
            case UICommandState.OnStart:
                break;
            case UICommandState.OnComplete:
                goPool.FindComponent<SkillPunchAdapter>("SkillPunch").UpdateSkillPunch();
                break;
        }
    }
}

public class CareerLockedCharc : BoxingUIMinister
{
    public CareerLockedCharc()
        : base()
    {
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.CareerLocked;
    }

    public override string GoName()
    {
        return null;
    }

    public override string PanelName()
    {
        return null;
    }

    /// <summary>
    /// Defers to the base implementation and leaves hashing unchanged.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// No dialog animation or popup here; opening plays the sound and shows the platform feature
    /// view anchored at LAND_BOTTOM.
    /// </summary>
    public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        SoundManager.GetInstance().PlayEffect("fx_menu_popout");
        Platform.ShowFeatureviewRect(Platform.LAND_BOTTOM);
    }

    public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        // Closing posts a LockedCareerEvent with close set, so its handler can react, and then
        // removes the feature view.
        EventManager.GetInstance().Post(new UIHandlerLockedCareer.LockedCareerEvent { close = true });
        Platform.HideFeatureview();
    }
}

public class BoxerLockedCharc : BoxingUIMinister
{
    public BoxerLockedCharc()
        : base()
    {
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.BoxerLocked;
    }

    public override string GoName()
    {
        return null;
    }

    public override string PanelName()
    {
        return null;
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// Same pattern as the other locked screens: sound plus a bottom feature view, with no base
    /// animation.
    /// </summary>
    public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        SoundManager.GetInstance().PlayEffect("fx_menu_popout");
        Platform.ShowFeatureviewRect(Platform.LAND_BOTTOM);
    }

    public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        // Posts the boxer-specific close event before the feature view is hidden.
        EventManager.GetInstance().Post(new UIHandlerLockedBoxer.LockedBoxerEvent { close = true });
        Platform.HideFeatureview();
    }
}

public class SceneLockedCharc : BoxingUIMinister
{
    public SceneLockedCharc()
        : base()
    {
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.SceneLocked;
    }

    public override string GoName()
    {
        return null;
    }

    public override string PanelName()
    {
        return null;
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        SoundManager.GetInstance().PlayEffect("fx_menu_popout");
        Platform.ShowFeatureviewRect(Platform.LAND_BOTTOM);
    }

    /// <summary>
    /// Posts the scene-specific close event, then hides the feature view opened in Assist.
    /// </summary>
    public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        EventManager.GetInstance().Post(new UIHandlerLockedScene.LockedSceneEvent { close = true });
        Platform.HideFeatureview();
    }
}

public class EnergyCharc : BoxingUIMinister
{
    public EnergyCharc()
        : base()
    {
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.Energy;
    }

    public override string GoName()
    {
        return "UI_Energy_Camera";
    }

    public override string PanelName()
    {
        return "energypanel";
    }

    public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        base.Assist(epic, dominator, info);
        SoundManager.GetInstance().PlayEffect("fx_menu_popout");
        // The feature view is shown after the dialog animation starts and stays up until Retire
        // hides it.
        Platform.ShowFeatureviewRect(Platform.LAND_BOTTOM);
    }

    public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        base.Retire(epic, dominator, info);
        Platform.HideFeatureview();
    }
}

public class EnergyGuideCharc : BoxingUIMinister
{
    public EnergyGuideCharc()
        : base()
    {
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.EnergyGuide;
    }

    public override string GoName()
    {
        return "UI_Energy_Camera";
    }

    public override string PanelName()
    {
        return "energynotificationpanel";
    }

    public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        base.Assist(epic, dominator, info);
        SoundManager.GetInstance().PlayEffect("fx_menu_popout");
    }

    public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        base.Retire(epic, dominator, info);
    }
}

public class RateCharc : BoxingUIMinister
{
    public RateCharc()
        : base()
    {
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.Rate;
    }

    public override string GoName()
    {
        return null;
    }

    public override string PanelName()
    {
        return "ratepanel";
    }

    /// <summary>
    /// GoName is null, so the base calls run no UI command here; the visible work is the RateShow
    /// command, and any feature view is hidden.
    /// </summary>
    public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        base.Assist(epic, dominator, info);
        Commander.GetInstance().Execute(new RateShow(true));
        SoundManager.GetInstance().PlayEffect("fx_menu_popout");
        Platform.HideFeatureview();
    }

    public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        base.Retire(epic, dominator, info);
        Commander.GetInstance().Execute(new RateShow(false));
    }
}

public class CareerDoneCharc : BoxingUIMinister
{
    public CareerDoneCharc()
        : base()
    {
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.CareerDone;
    }

    public override string GoName()
    {
        return null;
    }

    public override string PanelName()
    {
        return "careerdonepanel";
    }

    /// <summary>
    /// GoName is null, so base.Assist and base.Retire do nothing; the popup is driven by the
    /// CareerDoneShow commands.
    /// </summary>
    public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        base.Assist(epic, dominator, info);
        Commander.GetInstance().Execute(new CareerDoneShow(true));
        SoundManager.GetInstance().PlayEffect("fx_menu_popout");
    }

    public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        base.Retire(epic, dominator, info);
        Commander.GetInstance().Execute(new CareerDoneShow(false));
    }
}

public class GymPauseGuideCharc : BoxingUIMinister
{
    public GymPauseGuideCharc()
        : base()
    {
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.GymPauseGuide;
    }

    public override string GoName()
    {
        return null;
    }

    public override string PanelName()
    {
        return null;
    }

    public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        base.Assist(epic, dominator, info);

        // Precondition: the scene parameter stored under "BoxingGym" must be a
        // BoxingGymSceneParam. Otherwise the as-cast yields null and reading exerciseType throws.
        BoxingGymSceneParam param = BoxingSceneParam.Get("BoxingGym") as BoxingGymSceneParam;

        // Only Sandbag, ReflexBag and Squat start a guide; any other exercise type shows none, but
        // the feature view is still hidden.
        switch (param.exerciseType)
        {
            case GymExercise.ExerciseType.Sandbag:
                GymInit.SandbagGuide();
                break;
            case GymExercise.ExerciseType.ReflexBag:
                GymInit.ReflexBagGuide();
                break;
            case GymExercise.ExerciseType.Squat:
                GymInit.DeepSquatGuide();
                break;
        }

        Platform.HideFeatureview();
    }

    public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
    {
        base.Retire(epic, dominator, info);
        // The guide started in Assist is hidden after the base retire step, which does nothing
        // here because GoName is null.
        GymInit.HideGuide();
    }
}
