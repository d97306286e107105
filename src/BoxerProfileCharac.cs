/// <summary>
/// Drives the profile customization panel for the BoxerProfile key. A usurp from any dominator
/// other than BoxerChoose uses the base transition and hides both tutorial overlays. A usurp with
/// no usurped dominator, or one coming back from BoxerChoose, runs the full entry instead: panel
/// animations, tutorial overlay setup, hiding the lock and energy panels, and then queuing
/// BoxerInit and BoxerProfile. The other transition callbacks forward to the base class.
/// </summary>
public class BoxerProfileCharac:BoxingUIDominator
{
	public BoxerProfileCharac()
	{
	}
	
	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.BoxerProfile;
	}
	
	public override string GoName()
	{
		return "profilecustomizationpanel";
	}
	
	public override string PanelName()
	{
		return "profilecustomizationpanel";
	}

	public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info)
	{
		// backing is true only when the previous dominator is BoxerChoose. The null check keeps
		// Name from being read when there is no usurped dominator. The value is passed on to the
		// BoxerProfile command.
		bool backing=usurped==null?false:usurped.Name.Equals(BoxingUIEpic.CharacterName.BoxerChoose);

		if(usurped!=null&&!backing)
		{
			base.Usurp(epic, usurped, info);
			GameObjectPool.GetInstance().Find("UI_Tutorial_Profile").SetActiveRecursively(false);
			GameObjectPool.GetInstance().Find("UI_Tutorial_GymMain").SetActiveRecursively(false);
		}
		else
		{
			SoundManager.GetInstance().CheckAndPlay();
			BoxingUIEpic.RunUICommand("titlepanelprofile", "pr_topIn");
			BoxingUIEpic.RunUICommand("beltframe01", "pr_beltIn");
			BoxingUIEpic.RunUICommand("profilepanel01", "pr_panelIn", delegate(UICommandState state)
			{
				switch (state)
				{
				case UICommandState.END:
					if(!BoxingPref.GetInstance().tutorialProfileMain)
					{
						GameObjectPool.GetInstance().FindComponent<ProfileTutorialManager>("UI_Tutorial_Profile").PlayingTutorial();
						GameObjectPool.GetInstance().Find("UI_Tutorial_GymMain").SetActiveRecursively(false);
					}
					break;
					
				default:
					break;
				}
			});
			// The profile tutorial object is switched on immediately when tutorialProfileMain is
			// unset, but its PlayingTutorial call waits for the END of the profilepanel01
			// animation above.
			if(!BoxingPref.GetInstance().tutorialProfileMain)
			{
				GameObjectPool.GetInstance().Find("UI_Tutorial_Profile").SetActiveRecursively(true);
				GameObjectPool.GetInstance().Find("UI_Tutorial_GymMain").SetActiveRecursively(false);
			}
			else
			{
				GameObjectPool.GetInstance().Find("UI_Tutorial_Profile").SetActiveRecursively(false);
				GameObjectPool.GetInstance().Find("UI_Tutorial_GymMain").SetActiveRecursively(false);
			}

			goPool.Find("skilllockedpanel").SetActiveRecursively(false);
			goPool.Find("energypanel").SetActiveRecursively(false);
			goPool.Find("energynotificationpanel").SetActiveRecursively(false);
			
			Jalrinor.Cs.SingletonScript<Commander>.GetInstance().ExecuteCommandQueue(new AbsCommand[]{new BoxerInit(), new BoxerProfile(backing)});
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
