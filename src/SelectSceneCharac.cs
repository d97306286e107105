/// <summary>
/// Drives ring selection for the SelectScene key and trades panels with the quick-play selection
/// dominator. With no usurped dominator it checks sound and runs SelectScene; otherwise it uses the
/// base transition and hides the championship and lock popups. When quick play usurps it, both ring
/// panels play imOut, and they play imIn when quick play is suppressed back to it. Other dominators
/// get the base handling plus a sceneItemPanel fade.
/// </summary>
public class SelectSceneCharac:BoxingUIDominator
{
	public SelectSceneCharac()
	{}
	
	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.SelectScene;
	}
	
	public override string GoName()
	{
		return "UI_SelecScene_Camera";
	}
	
	public override string PanelName()
	{
		return "selectringpanel";
	}
	
	public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info)
	{
		if(usurped==null)
		{
			SoundManager.GetInstance().CheckAndPlay();
    			Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectScene());	
		}
		else
		{
			base.Usurp(epic,usurped,info);
    			
			UISwitcher buik = UISwitcher.GetInstance();
    			buik.HidePopup("championshippanel01");
			buik.HidePopup("lock01");
    			buik.HidePopup("lock02");	

		}
    	}

	public override void Suppressed(AbsUIEpic epic, AbsUIDominator suppresser, object info)
	{
		base.Suppressed(epic,suppresser,info);
		BoxingUIEpic.RunUICommand("sceneItemPanel", "fadeOut");
	}
	
	public override void Usurped(AbsUIEpic epic, AbsUIDominator usurper, object info)
	{
		if (usurper.Name.Equals(BoxingUIEpic.CharacterName.SelectBoxerQuickPlay))
		{
			// Both animations share OnHideState, which always acts on PanelName. So
			// selectringpanel is deactivated at each END, and sceneItemPanel is never deactivated
			// here.
			BoxingUIEpic.RunUICommand("selectringpanel", "imOut", OnHideState);
			BoxingUIEpic.RunUICommand("sceneItemPanel", "imOut", OnHideState);
			
		}
		else
		{
			base.Usurped(epic,usurper,info);
			BoxingUIEpic.RunUICommand("sceneItemPanel", "fadeOut");

		}
	}

	public override void Suppress(AbsUIEpic epic, AbsUIDominator suppressed, object info)
	{
		if (suppressed.Name.Equals(BoxingUIEpic.CharacterName.SelectBoxerQuickPlay))
		{
			BoxingUIEpic.RunUICommand("selectringpanel", "imIn", OnShowState);
			BoxingUIEpic.RunUICommand("sceneItemPanel", "imIn", OnShowState);
			
		}
		else
		{
			base.Suppress(epic,suppressed,info);
			BoxingUIEpic.RunUICommand("sceneItemPanel", "fadeIn");
		}

		// Whatever was suppressed, the SceneAdapter on Scene is reset and the three popups are
		// hidden again.
		goPool.FindComponent<SceneAdapter>("Scene").Reset();

		UISwitcher buik = UISwitcher.GetInstance();
    		buik.HidePopup("championshippanel01");
		buik.HidePopup("lock01");
    		buik.HidePopup("lock02");	
	}

	public override void OnShowState(UICommandState state)
	{
		switch (state)
		{
		case UICommandState.BEGIN:
			goPool.Find(PanelName()).SetActiveRecursively(true);
			break;
			
		case UICommandState.END:
		default:
			break;
		}
	}
	
	public override void OnHideState(UICommandState state)
	{
		switch (state)
		{
		case UICommandState.END:
			goPool.Find(PanelName()).SetActiveRecursively(false);	
			break;
			
		case UICommandState.BEGIN:
		default:
			break;
		}
	}
}
