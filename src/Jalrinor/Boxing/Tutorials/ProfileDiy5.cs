/*
 * The closing profile step, which has no screen of its own. OnStart calls EndTutorial at once.
 * OnEnd sets tutorialProfileMain, which ProfilePrepare.GetDone reads, and deactivates the profile
 * tutorial root.
 */
using UnityEngine;

namespace Jalrinor.Boxing.Tutorials
{
    public class ProfileDiy5 : ProfileTutorial
    {
        public ProfileDiy5()
        {

        }

        public override void OnStart()
        {
            EndTutorial();
            FlurryLogger.Tutorial_start(24);
        }

        public override void OnEnd()
        {
            BoxingPref.GetInstance().tutorialProfileMain = true;
            GameObjectPool.GetInstance().Find("UI_Tutorial_Profile").SetActiveRecursively(false);
        }
    }
}
