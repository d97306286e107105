/*
 * A profile-tutorial step that shows the profile label and its frame, attaches a tap recognizer
 * and logs tutorial start 20. A tap calls EndTutorial, and OnEnd hides both, destroys the
 * recognizer and logs completion with the same hard-coded index 20. ProfileDiy2 to ProfileDiy4
 * continue with 21 to 23.
 */
using UnityEngine;
using Jalrinor.Components;

namespace Jalrinor.Boxing.Tutorials
{
    public class ProfileDiy : ProfileTutorial
    {
        TapRecognizer tr;
        public ProfileDiy()
        {

        }

        public override void OnStart()
        {
            goPool.FindComponent<UILabel>("profiletutorial_profile").enabled = true;
            goPool.FindComponent<UISprite>("profilediy_frame").enabled = true;
            tr = ComponentHelper.Get<TapRecognizer>(gameObject);
            FlurryLogger.Tutorial_start(20);
        }

        public override void OnEnd()
        {
            goPool.FindComponent<UILabel>("profiletutorial_profile").enabled = false;
            goPool.FindComponent<UISprite>("profilediy_frame").enabled = false;
            if (tr != null)
            {
                Destroy(tr);
            }
            FlurryLogger.Tutorial_Complete(20);
        }

        public void OnTap(TapGesture gesture)
        {
            EndTutorial();

        }
    }
}
