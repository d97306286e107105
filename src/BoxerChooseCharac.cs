/// <summary>
/// Drives the choose-your-fighter panel for the BoxerChoose key. When it takes control with no
/// usurped dominator, it checks sound, runs the BoxerChoose and InitPlayerInfo commands, hides the
/// energy and tutorial objects, and plays the title's ch_topIn animation. Any other usurp defers to
/// the base class. When BoxerProfile usurps it, only the name and title panels are hidden and the
/// base handling is skipped.
/// </summary>
public class BoxerChooseCharac:BoxingUIDominator
{
	public BoxerChooseCharac()
	{
	}
	
	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.BoxerChoose;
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
		// The setup below runs only when there is no usurped dominator; any real predecessor gets
		// the base transition instead.
		if(usurped!=null)
		{
			base.Usurp(epic, usurped, info);
		}
		else
		{
			SoundManager.GetInstance().CheckAndPlay();
			Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new BoxerChoose());
			Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new InitPlayerInfo());

			goPool.Find("energypanel").SetActiveRecursively(false);
			goPool.Find("energynotificationpanel").SetActiveRecursively(false);

			BoxingUIEpic.RunUICommand("titlepanelchooseyourfighter", "ch_topIn");

			GameObjectPool.GetInstance().Find("UI_Tutorial_Profile").SetActiveRecursively(false);
			GameObjectPool.GetInstance().Find("UI_Tutorial_GymMain").SetActiveRecursively(false);

		}
	}

	public override void Suppressed(AbsUIEpic epic, AbsUIDominator suppresser, object info)
	{
		base.Suppressed(epic, suppresser, info);
	}

	public override void Usurped(AbsUIEpic epic, AbsUIDominator usurper, object info)
	{
		if (usurper.Name.Equals(BoxingUIEpic.CharacterName.BoxerProfile))
		{
			goPool.Find("namepanel01").SetActiveRecursively(false);	
			goPool.Find("titlepanelchooseyourfighter").SetActiveRecursively(false);	
		}
		else
		{
			base.Usurped(epic,usurper,info);
		}
	}

	public override void Suppress(AbsUIEpic epic, AbsUIDominator suppressed, object info)
	{
		base.Suppress(epic, suppressed, info);
	}

}
