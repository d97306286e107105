/// <summary>
/// Drives the gym panel for the BoxerGym key. When it takes control with no usurped dominator, it
/// queues BoxerInit and then BoxerGym on the Commander and chains the panel animations. The title
/// and bottom panel animations start together, and the attribute and training panels start only
/// after the bottom panel's animation reports END. When the training animation ends, the gym
/// tutorial plays unless the tutorialGymMain preference is already set. The suppress and usurp
/// callbacks only forward to the base class.
/// </summary>
public class BoxerGymCharac:BoxingUIDominator
{
	public BoxerGymCharac()
	{
	}
	
	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.BoxerGym;
	}
	
	public override string GoName()
	{
		return "gympanel";
	}
	
	public override string PanelName()
	{
		return "gympanel";
	}

	public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info)
	{
		if(usurped!=null)
		{
			base.Usurp(epic, usurped, info);
		}
		else
		{
			SoundManager.GetInstance().CheckAndPlay();
			// Both commands go through one ExecuteCommandQueue call, so their order is set by the
			// array: BoxerInit comes before BoxerGym.
			Jalrinor.Cs.SingletonScript<Commander>.GetInstance().ExecuteCommandQueue(new AbsCommand[]{new BoxerInit(), new BoxerGym()});
			BoxingUIEpic.RunUICommand("titlepanelgym", "gym_topIn");
			BoxingUIEpic.RunUICommand("gympanel01", "gym_bottomIn", delegate(UICommandState state)
	                {
				switch (state)
				{
				case UICommandState.END:
					BoxingUIEpic.RunUICommand("gympanel02", "gym_attrIn");
					BoxingUIEpic.RunUICommand("gympanel03", "gym_trainingIn", delegate(UICommandState astate)
		                	{
						switch (astate)
						{
						case UICommandState.END:
							if(!BoxingPref.GetInstance().tutorialGymMain)
							{
								GameObjectPool.GetInstance().FindComponent<GymMainTutorialManager>("GymMainT").PlayingTutorial();
								GameObjectPool.GetInstance().Find("UI_Tutorial_Profile").SetActiveRecursively(false);
							}
							else
							{
								GameObjectPool.GetInstance().Find("UI_Tutorial_Profile").SetActiveRecursively(false);
								GameObjectPool.GetInstance().Find("UI_Tutorial_GymMain").SetActiveRecursively(false);
							}
							break;
						
						default:
							break;
						}					
					});
					break;
				
				default:
					break;
				}
				
			});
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
