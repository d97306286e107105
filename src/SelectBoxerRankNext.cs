/*
 * Decides what follows the career ranks screen. When the current career is finished with the
 * player ranked first, it moves to the next career, marking it available if it was unavailable,
 * and rebuilds both rank lists on it. It then stores the select parameters and either loops
 * straight into that career or returns to career selection. A finished career without first place
 * is reset and replayed, and an unfinished one just returns to career selection.
 */
using UnityEngine;
using System;
using Jalrinor.Excel;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using Jalrinor.UI;
using Jalrinor.Events;

public class SelectBoxerRankNext : BoxingCommand
{
	public Jalrinor.UI.UIEvent uiEvent;

	public SelectBoxerRankNext(Jalrinor.UI.UIEvent uiEvent) : base()
	{
		this.uiEvent = uiEvent;
	}
	
	override public void Execute(Commander commander, object obj)
	{
		UIRankListAdapter careerUIList = goPool.FindComponent<UIRankListAdapter>("Career");
		UIRankListAdapter ranksUIList = goPool.FindComponent<UIRankListAdapter>("Ranks");

		// Both conditions read the manager held by the Career list, which SelectBoxerCareer shares
		// with the Ranks list.
		if(careerUIList.careerManager.IsAllDone() && careerUIList.careerManager.PlayerRank() == 1)
		{
			BoxingSelectBoxerParam boxingSelectBoxerParam
				= BoxingSceneParam.Get("BoxingSelectBoxer") as BoxingSelectBoxerParam;

			// Career_1 takes GetCareers()[1], Career_2 takes [2], and so on up to Career_4, while
			// Career_5 has no successor; a UID outside these five does nothing here.
			switch(careerUIList.careerManager.career.UID)
			{
			case "Career_1":
				Career career1 = BoxingSqlite.GetInstance().GetCareers()[1];
				// State is compared as the enum name string, so only a career stored exactly as
				// "Unavailable" is switched to "Available"; any other state is kept.
				if (career1.State.Equals(CareerManager.CareerState.Unavailable.ToString())) {
					career1.State = CareerManager.CareerState.Available.ToString();
				}

				boxingSelectBoxerParam.career = career1;		

				careerUIList.careerManager = 
					new CareerManager(career1);
					
				// The Ranks list gets the same new manager so that both lists refresh from one
				// state.
				ranksUIList.careerManager = careerUIList.careerManager;
				
				careerUIList.Refresh();
				ranksUIList.Refresh();
				Dev.Log.D(careerUIList.careerManager.PlayerRank());
				SceneManager.GetInstance().SetSceneParams("BoxingSelectBoxer", boxingSelectBoxerParam);
				// If the new career is already all done, a SelectBoxerCareerLoop runs at once;
				// otherwise Usurp is called with SelectBoxerCareer.
				if(careerUIList.careerManager.IsAllDone())
					Commander.GetInstance().Execute(new SelectBoxerCareerLoop());
				else
					BoxingUIEpic.GetInstance().Usurp(BoxingUIEpic.CharacterName.SelectBoxerCareer);		

				break;
			case "Career_2":
				Career career2 = BoxingSqlite.GetInstance().GetCareers()[2];

				if (career2.State.Equals(CareerManager.CareerState.Unavailable.ToString())) {
					career2.State = CareerManager.CareerState.Available.ToString();
				}

				boxingSelectBoxerParam.career = career2;	
				careerUIList.careerManager = new CareerManager(career2);
				ranksUIList.careerManager = careerUIList.careerManager;
				
				careerUIList.Refresh();
				ranksUIList.Refresh();
				SceneManager.GetInstance().SetSceneParams("BoxingSelectBoxer", boxingSelectBoxerParam);
				if(careerUIList.careerManager.IsAllDone())
					Commander.GetInstance().Execute(new SelectBoxerCareerLoop());
				else
					BoxingUIEpic.GetInstance().Usurp(BoxingUIEpic.CharacterName.SelectBoxerCareer);

				break;
			case "Career_3":
				Career career3 = BoxingSqlite.GetInstance().GetCareers()[3];

				if (career3.State.Equals(CareerManager.CareerState.Unavailable.ToString())) {
					career3.State = CareerManager.CareerState.Available.ToString();
				}

				boxingSelectBoxerParam.career = career3;	
				careerUIList.careerManager = new CareerManager(career3);

				ranksUIList.careerManager = careerUIList.careerManager;
				
				careerUIList.Refresh();
				ranksUIList.Refresh();

				Dev.Log.D(careerUIList.careerManager.PlayerRank());

				SceneManager.GetInstance().SetSceneParams("BoxingSelectBoxer", boxingSelectBoxerParam);
				if(careerUIList.careerManager.IsAllDone())
					Commander.GetInstance().Execute(new SelectBoxerCareerLoop());
				else
					BoxingUIEpic.GetInstance().Usurp(BoxingUIEpic.CharacterName.SelectBoxerCareer);		

				break;
			case "Career_4":
				Career career4 = BoxingSqlite.GetInstance().GetCareers()[4];

				if (career4.State.Equals(CareerManager.CareerState.Unavailable.ToString())) {
					career4.State = CareerManager.CareerState.Available.ToString();
				}

				boxingSelectBoxerParam.career = career4;	
				careerUIList.careerManager = new CareerManager(career4);
				
				ranksUIList.careerManager = careerUIList.careerManager;
				
				careerUIList.Refresh();
				ranksUIList.Refresh();
				Dev.Log.D(careerUIList.careerManager.PlayerRank());
				SceneManager.GetInstance().SetSceneParams("BoxingSelectBoxer", boxingSelectBoxerParam);
				if(careerUIList.careerManager.IsAllDone())
					Commander.GetInstance().Execute(new SelectBoxerCareerLoop());
				else
					BoxingUIEpic.GetInstance().Usurp(BoxingUIEpic.CharacterName.SelectBoxerCareer);		

				break;

			// After the last career, CareerDone is passed to Assist instead of moving on.
			case "Career_5":
				BoxingUIEpic.GetInstance().Assist(BoxingUIEpic.CharacterName.CareerDone);	
				break;
			}
		}
		else if(careerUIList.careerManager.IsAllDone())
		{
			BoxingSelectBoxerParam boxingSelectBoxerParam
				= BoxingSceneParam.Get("BoxingSelectBoxer") as BoxingSelectBoxerParam;

			// Reset works on the existing manager, and its career is written back into the
			// parameters object returned by Get; this branch does not call SetSceneParams.
			careerUIList.careerManager.Reset();
			boxingSelectBoxerParam.career = careerUIList.careerManager.career;

			ranksUIList.careerManager = careerUIList.careerManager;

			careerUIList.Refresh();
			ranksUIList.Refresh();

			BoxingUIEpic.GetInstance().Usurp(BoxingUIEpic.CharacterName.SelectBoxerCareer);
		}
		else
		{
			// The career is not finished yet, so this returns to career selection without changing
			// any state.
			BoxingUIEpic.GetInstance().Usurp(BoxingUIEpic.CharacterName.SelectBoxerCareer);
		}
		
		// This runs after every branch, including those that have just executed another command.
		base.OnExecuteEnd(commander, obj);
	}
}
