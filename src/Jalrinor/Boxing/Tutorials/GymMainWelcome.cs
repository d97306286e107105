/*
 * The first visible gym-tutorial step. OnStart turns on the welcome label and attaches a tap
 * recognizer, a tap calls EndTutorial, and OnEnd turns the label off and destroys the recognizer
 * if one was fetched.
 */
using UnityEngine;
using Jalrinor.Components;

namespace Jalrinor.Boxing.Tutorials
{
    public class GymMainWelcome : GymMainTutorial
    {

        TapRecognizer tr;
        public GymMainWelcome()
        {

        }

        public override void OnStart()
        {
            goPool.FindComponent<UILabel>("gymmaintutorial_welcome").enabled = true;
            tr = ComponentHelper.Get<TapRecognizer>(gameObject);
        }

        public override void OnEnd()
        {
            goPool.FindComponent<UILabel>("gymmaintutorial_welcome").enabled = false;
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
