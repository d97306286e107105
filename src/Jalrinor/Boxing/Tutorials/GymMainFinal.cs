/*
 * The last gym-tutorial step. OnStart shows the closing label, switches back to the black backdrop
 * and attaches a tap recognizer; a tap ends the step.
 */
using UnityEngine;
using Jalrinor.Components;

namespace Jalrinor.Boxing.Tutorials
{
    public class GymMainFinal : GymMainTutorial
    {
        TapRecognizer tr;
        public GymMainFinal()
        {

        }

        public override void OnStart()
        {
            goPool.FindComponent<UILabel>("gymmaintutorial_final").enabled = true;
            goPool.FindComponent<UISprite>("gymmainblack").enabled = true;
            goPool.FindComponent<UISprite>("gymmaintrans").enabled = false;
            tr = ComponentHelper.Get<TapRecognizer>(gameObject);
        }

        public override void OnEnd()
        {
            goPool.FindComponent<UILabel>("gymmaintutorial_paytraining").enabled = false;
            goPool.Find("UI_Tutorial_GymMain").SetActiveRecursively(false);

            // GymMainPrepare.GetDone reads this flag, so it reports done from here on; the whole
            // UI_Tutorial_GymMain root is also deactivated just above.
            BoxingPref.GetInstance().tutorialGymMain = true;
            if (tr != null)
            {
                Destroy(tr);
            }
        }

        public void OnTap(TapGesture gesture)
        {
            EndTutorial();
        }
    }
}
