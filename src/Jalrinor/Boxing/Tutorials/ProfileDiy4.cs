/*
 * A profile-tutorial step showing the good label with its frame. OnStart fetches a tap recognizer
 * and logs start index 23. A tap ends the step. OnEnd hides the label and frame, destroys the
 * recognizer if one was fetched and logs completion with the same literal 23.
 */
using UnityEngine;
using Jalrinor.Components;

namespace Jalrinor.Boxing.Tutorials
{
    public class ProfileDiy4 : ProfileTutorial
    {
        TapRecognizer tr;
        public ProfileDiy4()
        {

        }

        public override void OnStart()
        {
            goPool.FindComponent<UILabel>("profiletutorial_good").enabled = true;
            goPool.FindComponent<UISprite>("profilediy4_frame").enabled = true;
            tr = ComponentHelper.Get<TapRecognizer>(gameObject);
            FlurryLogger.Tutorial_start(23);
        }

        public override void OnEnd()
        {
            goPool.FindComponent<UILabel>("profiletutorial_good").enabled = false;
            goPool.FindComponent<UISprite>("profilediy4_frame").enabled = false;
            if (tr != null)
            {
                Destroy(tr);
            }
            FlurryLogger.Tutorial_Complete(23);
        }

        public void OnTap(TapGesture gesture)
        {
            EndTutorial();

        }
    }
}
