/*
 * Mirrors PlayingCharac for the PlayingTutorial key. It uses the same camera and panel names and
 * runs PlayingTutorialInit only when usurping with no usurped dominator.
 */
using UnityEngine;
using Jalrinor.Cs;

public class PlayingTutorialCharac : BoxingUIDominator
{
    public PlayingTutorialCharac()
    {
    }

    public override string KeyName()
    {
        return BoxingUIEpic.CharacterName.PlayingTutorial;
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
		// A non-null usurped dominator leaves this screen without any setup, and the remaining
		// callbacks are empty.
		if(usurped==null)
		{
			Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new PlayingTutorialInit());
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
