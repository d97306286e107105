/*
 * A profile-tutorial step showing the buy label with its frame. OnStart attaches a tap recognizer
 * and logs start index 22. A tap calls EndTutorial. OnEnd then disables the label and frame,
 * destroys the recognizer when it exists and logs completion with the same literal 22.
 */
using UnityEngine;
using Jalrinor.Components;

namespace Jalrinor.Boxing.Tutorials
{
    public class ProfileDiy3 : ProfileTutorial
    {
        TapRecognizer tr;
        public ProfileDiy3()
        {

        }

        public override void OnStart()
        {
            goPool.FindComponent<UILabel>("profiletutorial_buy").enabled = true;
            goPool.FindComponent<UISprite>("profilediy3_frame").enabled = true;
            tr = ComponentHelper.Get<TapRecognizer>(gameObject);
            FlurryLogger.Tutorial_start(22);
        }

        public override void OnEnd()
        {
            goPool.FindComponent<UILabel>("profiletutorial_buy").enabled = false;
            goPool.FindComponent<UISprite>("profilediy3_frame").enabled = false;
            if (tr != null)
            {
                Destroy(tr);
            }
            FlurryLogger.Tutorial_Complete(22);
        }

        public void OnTap(TapGesture gesture)
        {
            EndTutorial();

        }
    }
}
