/*
 * Career map state: moving between it and the main menu uses a plain panel fade that pairs with
 * MainMenuCharac's fadeOut and fadeIn, while every other transition goes through the base rules.
 * Showing it starts CareerShow(true) and a feature view at the bottom left. Hiding it ends with
 * CareerShow(false), and leaving it hides the feature view.
 */
using UnityEngine;
using Jalrinor.Cs;

public class CareerMapCharac : BoxingUIDominator
{
    public CareerMapCharac()
    {
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.CareerMap;
    }

    public override string GoName()
    {
        return "UI_CareerMap_Camera";
    }
    
    public override string PanelName()
    {
        return "careermappanel";
    }

    /// <summary>
    /// Replacing MainMenu fades this panel in, matching the fadeOut that MainMenuCharac plays when
    /// CareerMap usurps it. Anything else takes the base black path, since Fade lists CareerMap.
    /// </summary>
    public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info)
    {
        if (usurped.Name.Equals(BoxingUIEpic.CharacterName.MainMenu))
        {
            BoxingUIEpic.RunUICommand(PanelName(), "fadeIn", OnShowState);
        }
        else
        {
            base.Usurp(epic, usurped, info);
        }
    }

    public override void Usurped(AbsUIEpic epic, AbsUIDominator usurper, object info)
    {
        base.Usurped(epic, usurper, info);
        
        Platform.HideFeatureview();
    }

    public override void Suppress(AbsUIEpic epic, AbsUIDominator suppressed, object info)
    {
        base.Suppress(epic, suppressed, info);
    }

    public override void Suppressed(AbsUIEpic epic, AbsUIDominator suppresser, object info)
    {
        if (suppresser.Name.Equals(BoxingUIEpic.CharacterName.MainMenu))
        {
            BoxingUIEpic.RunUICommand(PanelName(), "fadeOut", OnHideState);
        }
        else
        {
            base.Suppressed(epic, suppresser, info);
        }

        // Runs on both branches, right after the animation is started and before it has ended.
        Platform.HideFeatureview();
    }

    public override void OnShowState(UICommandState state)
    {
        switch (state)
        {
            case UICommandState.BEGIN:
                SingletonScript<Commander>.GetInstance().Execute(new CareerShow(true));
                Platform.ShowFeatureviewRect(Platform.LAND_BOTTOM_LEFT);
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
                SingletonScript<Commander>.GetInstance().Execute(new CareerShow(false));
                break;
        }
    }
}
