/*
 * The opening gym-tutorial step. It enables the tutorial panel, activates the UI_Tutorial_GymMain
 * root and ends itself at once without waiting for input.
 */
using UnityEngine;

namespace Jalrinor.Boxing.Tutorials
{
    public class GymMainPrepare : GymMainTutorial
    {

        public GymMainPrepare()
        {

        }

        public override void OnStart()
        {
            var panel = goPool.Find("gymmaintutorialpanel");
            panel.GetComponent<UIPanel>().enabled = true;

            GameObjectPool.GetInstance().Find("UI_Tutorial_GymMain").SetActiveRecursively(true);

            EndTutorial();
        }

        public override void OnEnd()
        {

        }

        /// <summary>
        /// Reads the flag that GymMainFinal sets in its OnEnd.
        /// </summary>
        public override bool GetDone()
        {
            return BoxingPref.GetInstance().tutorialGymMain;
        }
    }
}
