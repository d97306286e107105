/*
 * The opening profile-tutorial step. It enables the tutorial panel, activates the
 * UI_Tutorial_Profile root and ends itself immediately without waiting for a tap.
 */
using UnityEngine;

namespace Jalrinor.Boxing.Tutorials
{
    public class ProfilePrepare : ProfileTutorial
    {

        public ProfilePrepare()
        {

        }

        public override void OnStart()
        {
            var panel = goPool.Find("profiletutorialpanel");
            panel.GetComponent<UIPanel>().enabled = true;

            GameObjectPool.GetInstance().Find("UI_Tutorial_Profile").SetActiveRecursively(true);

            EndTutorial();
        }

        public override void OnEnd()
        {

        }

        /// <summary>
        /// Reads the flag that ProfileDiy5 sets in its OnEnd.
        /// </summary>
        public override bool GetDone()
        {
            return BoxingPref.GetInstance().tutorialProfileMain;
        }
    }
}
