/*
 * Runs the gym main-screen tutorial by handing eight step types to StartTutorials in display
 * order: first GymMainPrepare, which opens the panel, and last GymMainFinal, which records
 * completion.
 */
using UnityEngine;
using Jalrinor.Boxing.Tutorials;
using Jalrinor.Tutorials;

public class GymMainTutorialManager : TutorialManager
{
    public GymMainTutorialManager()
    {

    }

    private void Start()
    {

    }

    public void PlayingTutorial()
    {
        StartTutorials(new System.Type[]{
            typeof(GymMainPrepare),
            typeof(GymMainWelcome),
            typeof(GymMainDaily), 
            typeof(GymMainPay), 
            typeof(GymMainRagePunch), 
            typeof(GymMainSkill), 
            typeof(GymMainGymVip), 
            typeof(GymMainFinal), 

        });
    }
}
