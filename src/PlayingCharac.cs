/*
 * Registers the Playing key on the pause camera and panel names, and does no transition work of
 * its own. Only a usurp with no usurped dominator acts, by running PlayingInit. Every other case
 * and callback is empty and never calls the base class.
 */
using UnityEngine;
using Jalrinor.Cs;

public class PlayingCharac : BoxingUIDominator
{
    public PlayingCharac()
    {
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.Playing;
    }

    public override string GoName()
    {
        return "UI_GymPause_Camera";
    }

    public override string PanelName()
    {
        return "pausedpanel";
    }

	public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info)
	{
		if(usurped==null)
		{
			Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new PlayingInit());
		}
		
	}

    public override void Suppressed(AbsUIEpic epic, AbsUIDominator suppresser, object info)
    {
    }

    public override void Usurped(AbsUIEpic epic, AbsUIDominator usurper, object info)
    {
    }

    public override void Suppress(AbsUIEpic epic, AbsUIDominator suppressed, object info)
    {
    }
}
