/// <summary>
/// Registers the Gym key on the same choose-your-fighter panel name that BoxerChoose uses. With no
/// usurped dominator it only runs the GymInit command. Any other usurp, and every other transition
/// callback, forwards to the base class.
/// </summary>
public class GymCharac:BoxingUIDominator
{
	public GymCharac()
	{
	}
	
	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.Gym;
	}
	
	public override string GoName()
	{
		return "chooseyourfighterpanel";
	}
	
	public override string PanelName()
	{
		return "chooseyourfighterpanel";
	}

	public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info)
	{
		if(usurped!=null)
		{
			base.Usurp(epic, usurped, info);
		}
		else
		{
			Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new GymInit());
		}
	}

	public override void Suppressed(AbsUIEpic epic, AbsUIDominator suppresser, object info)
	{
		base.Suppressed(epic, suppresser, info);
	}

	public override void Usurped(AbsUIEpic epic, AbsUIDominator usurper, object info)
	{
		base.Usurped(epic, usurper, info);
	}

	public override void Suppress(AbsUIEpic epic, AbsUIDominator suppressed, object info)
	{
		base.Suppress(epic, suppressed, info);
	}
}
