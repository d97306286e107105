/*
 * Pauses a running gym exercise behind a dialog for the GymPause key. Usurp stops game time, plays
 * the dialog's in animation, pauses the exercise found through the ExerciseAdapter on _UI, and
 * shows the feature view. Suppressed reverses each of those steps and resumes the exercise after a
 * delay. Usurped and Suppress do nothing. OnShowState activates the panel and syncs the music and
 * sound toggles from preferences at BEGIN, and OnHideState deactivates the panel at END.
 */
using UnityEngine;
using Jalrinor.Cs;

public class GymPauseCharac:BoxingUIDominator
{
	public GymPauseCharac()
	{
	}
		
	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.GymPause;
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
		Time.timeScale=0;
		BoxingUIEpic.RunUICommand(GoName(), "dialogIn", OnShowState);

		GymExercise curGymExercise=goPool.FindComponent<ExerciseAdapter>("_UI").gymExercise;		
		curGymExercise.PauseExercise();
		
		//special for squat exercise
		if(curGymExercise is GymSquat)
		{
			// Squat exercises also stop their QuickTap input and the breath effect here, and
			// Suppressed turns both back on.
			curGymExercise.GetComponent<QuickTap>().isRunning=false;
			SoundManager.GetInstance().StopEffect("fx_breath");
		}
		
		SoundManager.GetInstance().PlayEffect("fx_menu_popout");
		Platform.ShowFeatureviewRect(Platform.LAND_BOTTOM);
	}

	public override void Suppressed(AbsUIEpic epic, AbsUIDominator suppresser, object info)
	{
		Time.timeScale=1;
		BoxingUIEpic.RunUICommand(GoName(), "dialogOut", OnHideState);

		GymExercise curGymExercise=goPool.FindComponent<ExerciseAdapter>("_UI").gymExercise;
		// Time scale is back at 1 before this is scheduled. ContinueExercise runs through Handler
		// after a .5f delay rather than at once.
		Handler.GetInstance().HandleDelay((Handler.Message message)=>{curGymExercise.ContinueExercise();}, .5f);
		
		//special for squat exercise
		if(curGymExercise is GymSquat)
		{
			curGymExercise.GetComponent<QuickTap>().isRunning=true;
			SoundManager.GetInstance().PlayEffect("fx_breath");
		}
		
		Platform.HideFeatureview();
	}

	public override void Usurped(AbsUIEpic epic, AbsUIDominator usurper, object info)
	{
	}

	public override void Suppress(AbsUIEpic epic, AbsUIDominator suppressed, object info)
	{
	}

	public override void OnShowState(UICommandState state)
	{
		switch (state)
		{
		case UICommandState.BEGIN:
			goPool.Find(PanelName()).SetActiveRecursively(true);
			goPool.FindComponent<UIBoxingToggle>("MusicToggle").SetState(BoxingPref.GetInstance().musicOn);
			goPool.FindComponent<UIBoxingToggle>("SoundToggle").SetState(BoxingPref.GetInstance().soundOn);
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
		case UICommandState.BEGIN:
			break;
			
		case UICommandState.END:
			goPool.Find(PanelName()).SetActiveRecursively(false);	
			break;
			
		default:
			break;
		}
	}
}
