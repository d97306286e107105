/*
 * Options state: it keeps the base transitions unchanged, starting OptionsShow(true) when a show
 * animation begins and OptionsShow(false) when a hide animation ends.
 */
using UnityEngine;
using Jalrinor.Cs;

public class OptionsCharac : BoxingUIDominator
{
    public OptionsCharac()
    {
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.Options;
    }

    public override string GoName()
    {
        return "UI_Options_Camera";
    }

    public override string PanelName()
    {
        return "optionspanel";
    }

    public override void OnShowState(UICommandState state)
    {
        switch (state)
        {
            // Runs at the start of the show, so the options content is in place while the
            // in-animation plays.
            case UICommandState.Begin:
                SingletonScript<Commander>.GetInstance().Execute(new OptionsShow(true));
                break;
            case UICommandState.End:
                break;
        }
    }

    public override void OnHideState(UICommandState state)
    {
        switch (state)
        {
            case UICommandState.Begin:
                break;
            case UICommandState.End:
                SingletonScript<Commander>.GetInstance().Execute(new OptionsShow(false));
                break;
        }
    }
}
