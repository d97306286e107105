/*
 * Holds the five dominators that run boxer selection: quick-play selection, career selection, the
 * career loop rank view, the rank view and the final stats screen. They pass control through usurp
 * and suppress callbacks, in which each one mostly plays panel animations and sends Commander
 * commands, often toggling the selection camera through SelectBoxerCameraShow. Quick play
 * exchanges imIn and imOut animations with the scene selection dominator. Returning to quick play
 * from final stats advances player 2 to the next boxer in the database list. OnShowState and
 * OnHideState activate panels at animation BEGIN and deactivate them at END.
 */
using System.Collections.Generic;

/// <summary>
/// Quick-play boxer selection, with dedicated branches for arriving from scene selection or from
/// final stats.
/// </summary>
public class SelectBoxerQuickPlayCharac:BoxingUIDominator
{
	public SelectBoxerQuickPlayCharac()
	{
	}

	/// <summary>
	/// Reads always return the SelectScene dominator looked up from the epic, and the setter
	/// discards any assigned value.
	/// </summary>
	public override AbsUIDominator Predecessor
	{
		get{return BoxingUIEpic.GetInstance().FindDominator(BoxingUIEpic.CharacterName.SelectScene);}
		set{}
	}

	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.SelectBoxerQuickPlay;
	}
	
	public override string GoName()
	{
		return "UI_SelecBoxer_Camera";
	}
	
	public override string PanelName()
	{
		return "selectboxerpanel";
	}

	public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info)
	{
		// This Usurp needs a non-null usurped dominator, since it reads Name directly in each
		// condition.
		if (usurped.Name.Equals(BoxingUIEpic.CharacterName.SelectScene))
		{
			BoxingUIEpic.RunUICommand(PanelName(), "imIn", OnShowState);
			Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectScenePlay());
		}
		else if (usurped.Name.Equals(BoxingUIEpic.CharacterName.SelectBoxerFinalStats))
		{
			BoxingUIEpic.RunUICommand(PanelName(), "fadeIn", OnShowState);
			// Coming back from final stats, player 1 is kept as stored in the BoxingSelectBoxer
			// scene parameter, while player 2 moves on.
			BoxingSelectBoxerParam bsbp=BoxingSceneParam.Get("BoxingSelectBoxer") as BoxingSelectBoxerParam;
			Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new Player1Current(bsbp.player1Info));
			
			BoxerInfo player2Info=bsbp.player2Info;
			
			List<BoxerInfo> lisBI=BoxingSqlite.GetInstance().GetBoxerInfosWithPlayer();
			
			// Player 2 is found by boxer UID, and the next entry is taken, clamped to the last
			// index. For example, with 5 boxers and a match at index 4, Min(5, 4) keeps index 4.
			// If no UID matches, the stored player2Info is used unchanged.
			for(int i=0;i<lisBI.Count;i++)
			{
				if(lisBI[i].boxer.UID.Equals(bsbp.player2Info.boxer.UID))
				{
					player2Info=lisBI[UnityEngine.Mathf.Min(i+1, lisBI.Count-1)];
					break;
				}
			}
			
			Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new Player2Current(player2Info));
		}
		else
		{
			base.Usurp(epic, usurped, info);
		}

		// These name and championship animations and the camera show run after every branch,
		// including the base fallback.
		BoxingUIEpic.RunUICommand("namepanel01", "sb_name01In");
		BoxingUIEpic.RunUICommand("namepanel02", "sb_name02In");
		BoxingUIEpic.RunUICommand("championshippanel02", "sb_champion02In", delegate(UICommandState state)
		{
		});
		BoxingUIEpic.RunUICommand("championshippanel03", "sb_champion03In");
		Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerCameraShow(true));

	}

	public override void Suppressed(AbsUIEpic epic, AbsUIDominator suppresser, object info)
	{
		// When scene selection suppresses it, the panel plays imOut and is deactivated at END.
		// SelectBoxerBack and the camera hide run for every suppresser.
		if (suppresser.Name.Equals(BoxingUIEpic.CharacterName.SelectScene))
		{
			BoxingUIEpic.RunUICommand(PanelName(), "imOut", OnHideState);
		}
		else
		{
			base.Suppressed(epic, suppresser, info);
		}
		
		Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerBack());
		Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerCameraShow(false));

	}

	/// <summary>
	/// Being usurped hides the selection camera after the base handling, and Suppress shows it
	/// again.
	/// </summary>
	public override void Usurped(AbsUIEpic epic, AbsUIDominator usurper, object info)
	{
		base.Usurped(epic, usurper, info);
		Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerCameraShow(false));
	}

	public override void Suppress(AbsUIEpic epic, AbsUIDominator suppressed, object info)
	{
		base.Suppress(epic, suppressed, info);
		Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerCameraShow(true));
	}

	/// <summary>
	/// The panel is activated when its in animation begins and deactivated when its out animation
	/// ends; other states are ignored.
	/// </summary>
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

/// <summary>
/// Career-mode boxer selection on the same camera and panel names as quick play.
/// </summary>
public class SelectBoxerCareerCharac:BoxingUIDominator
{
	public SelectBoxerCareerCharac()
	{
	}
		
	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.SelectBoxerCareer;
	}
	
	public override string GoName()
	{
		return "UI_SelecBoxer_Camera";
	}
	
	public override string PanelName()
	{
		return "selectboxerpanel";
	}

	public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info)
	{
		// With a usurped dominator only the base transition runs; with none, sound is checked and
		// the name and championship panels animate in. SelectBoxerCareer and the camera show run
		// in both cases.
		if(usurped!=null)
		{
			base.Usurp(epic,usurped,info);
		}
		else
		{
			SoundManager.GetInstance().CheckAndPlay();
			BoxingUIEpic.RunUICommand("namepanel01", "sb_name01In");
			BoxingUIEpic.RunUICommand("namepanel02", "sb_name02In");
			BoxingUIEpic.RunUICommand("championshippanel02", "sb_champion02In", delegate(UICommandState state)
			{
			});
			BoxingUIEpic.RunUICommand("championshippanel03", "sb_champion03In");
		}
		
		Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerCareer());
		Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerCameraShow(true));

	}

	public override void Suppressed(AbsUIEpic epic, AbsUIDominator suppresser, object info)
	{
		base.Suppressed(epic, suppresser, info);
		Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerCameraShow(false));
	}

	public override void Usurped(AbsUIEpic epic, AbsUIDominator usurper, object info)
	{
		base.Usurped(epic, usurper, info);
		Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerCareerShow(false));
		
		// A SelectBoxerRank usurper leaves the selection camera showing, and Suppress likewise
		// skips showing it again when the suppressed dominator is SelectBoxerRank.
		if(!usurper.Name.Equals(BoxingUIEpic.CharacterName.SelectBoxerRank))
		{
			Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerCameraShow(false));
		}
	}

	public override void Suppress(AbsUIEpic epic, AbsUIDominator suppressed, object info)
	{
		base.Suppress(epic, suppressed, info);
		
		if(!suppressed.Name.Equals(BoxingUIEpic.CharacterName.SelectBoxerRank))
		{
			Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerCameraShow(true));
		}
	}

	public override void OnShowState(UICommandState state)
	{
		switch (state)
		{
		case UICommandState.BEGIN:
			// The panel is activated .5f after the show animation begins, through Handler, while
			// SelectBoxerCareerShow(true) waits for END. Hiding turns the career show off at BEGIN
			// and the panel off at END.
			Handler.GetInstance().HandleDelay((Handler.Message message)=>{goPool.Find(PanelName()).SetActiveRecursively(true);}, .5f);
			break;
			
		case UICommandState.END:
			Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerCareerShow(true));
			break;
			
		default:
			break;
		}
	}
	
	public override void OnHideState(UICommandState state)
	{
		switch (state)
		{
		case UICommandState.BEGIN:
			Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerCareerShow(false));
			break;
			
		case UICommandState.END:
			goPool.Find(PanelName()).SetActiveRecursively(false);	
			break;
			
		default:
			break;
		}
	}
}

/// <summary>
/// Career loop rank view on the rank camera using rankspanelnext. Every usurp calls the base first,
/// then checks sound and runs SelectBoxerCareerLoop.
/// </summary>
public class SelectBoxerCareerLoopCharac:BoxingUIDominator
{
	public SelectBoxerCareerLoopCharac()
	{
	}
	
	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.SelectBoxerCareerLoop;
	}
	
	public override string GoName()
	{
		return "UI_Rank_Camera";
	}
	
	public override string PanelName()
	{
		return "rankspanelnext";
	}

	public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info)
	{
		base.Usurp(epic, usurped, info);
		SoundManager.GetInstance().CheckAndPlay();
		Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerCareerLoop());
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

	public override void OnShowState(UICommandState state)
	{
		switch (state)
		{
		// The drag panel stays off while the main panel's in animation runs and turns on at END.
		// Hiding turns it off at BEGIN, before the main panel goes off at END.
		case UICommandState.BEGIN:
			goPool.Find(PanelName()).SetActiveRecursively(true);
			goPool.Find("ranksdragpanelnext").SetActiveRecursively(false);	
			break;
			
		case UICommandState.END:
			goPool.Find("ranksdragpanelnext").SetActiveRecursively(true);
			break;
			
		default:
			break;
		}
	}
	
	public override void OnHideState(UICommandState state)
	{
		switch (state)
		{
		case UICommandState.BEGIN:
			goPool.Find("ranksdragpanelnext").SetActiveRecursively(false);	
			break;
			
		case UICommandState.END:
			goPool.Find(PanelName()).SetActiveRecursively(false);	
			break;

		default:
			break;
		}
	}
}

/// <summary>
/// Rank view on the rank camera, whose drag panel fades out and in as other dominators cover and
/// uncover it.
/// </summary>
public class SelectBoxerRankCharac:BoxingUIDominator
{
	public SelectBoxerRankCharac()
	{
	}
	
	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.SelectBoxerRank;
	}
	
	public override string GoName()
	{
		return "UI_Rank_Camera";
	}
	
	public override string PanelName()
	{
		return "rankspanel";
	}

	public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info)
	{
		base.Usurp(epic, usurped, info);
		
		UnityEngine.Time.timeScale=1;//no pause on boxer rank
		
		// SelectBoxerRankShow(true) runs only after the drag panel's fadeIn reports END.
		BoxingUIEpic.RunUICommand("ranksdragpanel", "fadeIn", delegate(UICommandState state)
        	{
			switch (state)
			{
			case UICommandState.END:
				Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerRankShow(true));
				break;
		
			default:
				break;
			}	
		});
	}

	public override void Suppressed(AbsUIEpic epic, AbsUIDominator suppresser, object info)
	{
		base.Suppressed(epic, suppresser, info);
		BoxingUIEpic.RunUICommand("ranksdragpanel", "fadeOut");
	}

	public override void Usurped(AbsUIEpic epic, AbsUIDominator usurper, object info)
	{
		// Being usurped hides the selection camera and fades the drag panel out. Suppress reverses
		// both but does not run SelectBoxerRankShow again.
		base.Usurped(epic, usurper, info);
		Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerCameraShow(false));
		BoxingUIEpic.RunUICommand("ranksdragpanel", "fadeOut");
	}

	public override void Suppress(AbsUIEpic epic, AbsUIDominator suppressed, object info)
	{
		base.Suppress(epic, suppressed, info);
		Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerCameraShow(true));
		BoxingUIEpic.RunUICommand("ranksdragpanel", "fadeIn");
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

/// <summary>
/// Final stats screen showing two render boxers, both set locked on entry.
/// </summary>
public class SelectBoxerFinalStatsCharac:BoxingUIDominator
{
	public SelectBoxerFinalStatsCharac()
	{
	}
	
	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.SelectBoxerFinalStats;
	}
	
	public override string GoName()
	{
		return "finalstatspanel";
	}
	
	public override string PanelName()
	{
		return "finalstatspanel";
	}

	public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info)
	{
		// The base usurp runs only when there is a usurped dominator. The rest of the setup,
		// including setting time scale to 1, runs either way.
		if(usurped!=null)
		{
			base.Usurp(epic, usurped, info);
		}

		UnityEngine.Time.timeScale=1;

		SoundManager.GetInstance().CheckAndPlay();
		
		BoxingUIEpic.RunUICommand("namepanel03", "sb_name01In");
		BoxingUIEpic.RunUICommand("namepanel04", "sb_name02In");
		BoxingUIEpic.RunUICommand("championshippanel05", "sb_champion05In", delegate(UICommandState state)
		{
		});
		
		goPool.FindComponent<RenderBoxer>("RenderBoxer1").setLocked = true;
		goPool.FindComponent<RenderBoxer>("RenderBoxer2").setLocked = true;

		Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new FinalStatsShow(true));
		Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerCameraShow(true));

	}

	public override void Suppressed(AbsUIEpic epic, AbsUIDominator suppresser, object info)
	{
		base.Suppressed(epic, suppresser, info);
		Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerCameraShow(false));
	}

	public override void Usurped(AbsUIEpic epic, AbsUIDominator usurper, object info)
	{
		// FinalStatsShow(false) runs for every usurper. When quick play takes over, the base
		// handling is skipped: FinalStatsNewMatch runs, the camera stays shown and the panel fades
		// out, pairing with quick play's branch that advances player 2.
		Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new FinalStatsShow(false));

		if (BoxingUIEpic.CharacterName.SelectBoxerQuickPlay.Equals(usurper.Name))
		{
			Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new FinalStatsNewMatch());
			Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerCameraShow(true));
			
			BoxingUIEpic.RunUICommand(PanelName(), "fadeOut");

		}
		else
		{
			base.Usurped(epic, usurper, info);
			Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerCameraShow(false));
		}
	}

	public override void Suppress(AbsUIEpic epic, AbsUIDominator suppressed, object info)
	{
		// Coming back on top shows the stats and the selection camera again after the base
		// handling.
		base.Suppress(epic, suppressed, info);
		Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new FinalStatsShow(true));
		Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerCameraShow(true));
	}
}
