/*
 * The second visible profile-tutorial step, showing the try label and its frame. OnStart attaches
 * a tap recognizer and logs start 21. A tap calls EndTutorial, and OnEnd hides the label and
 * frame, destroys the recognizer if present and logs completion 21, the same literal used at
 * start.
 */
using UnityEngine;
using Jalrinor.Components;

namespace Jalrinor.Boxing.Tutorials
{
    public class ProfileDiy2 : ProfileTutorial
    {
        TapRecognizer tr;
        public ProfileDiy2()
        {

        }

        public override void OnStart()
        {
            goPool.FindComponent<UILabel>("profiletutorial_try").enabled = true;
            goPool.FindComponent<UISprite>("profilediy2_frame").enabled = true;
            tr = ComponentHelper.Get<TapRecognizer>(gameObject);
            FlurryLogger.Tutorial_start(21);
        }

        public override void OnEnd()
        {
            goPool.FindComponent<UILabel>("profiletutorial_try").enabled = false;
            goPool.FindComponent<UISprite>("profilediy2_frame").enabled = false;
            if (tr != null)
            {
                Destroy(tr);
            }
            FlurryLogger.Tutorial_Complete(21);
        }

        public void OnTap(TapGesture gesture)
        {
            EndTutorial();

        }
    }
}
