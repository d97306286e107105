/*
 * A gym-tutorial step about the VIP gym. OnStart enables its label and frame, hides the black
 * backdrop in favour of the transparent one and attaches a tap recognizer. A tap calls
 * EndTutorial. OnEnd then hides the label and frame and destroys the recognizer if one was
 * fetched, leaving the backdrop sprites unchanged.
 */
using UnityEngine;
using Jalrinor.Components;

namespace Jalrinor.Boxing.Tutorials
{
    public class GymMainGymVip : GymMainTutorial
    {
        TapRecognizer tr;
        public GymMainGymVip()
        {

        }

        public override void OnStart()
        {
            goPool.FindComponent<UILabel>("gymmaintutorial_gymvip").enabled = true;
            goPool.FindComponent<UISprite>("gymmain_gymvipframe").enabled = true;
            goPool.FindComponent<UISprite>("gymmainblack").enabled = false;
            goPool.FindComponent<UISprite>("gymmaintrans").enabled = true;
            tr = ComponentHelper.Get<TapRecognizer>(gameObject);
        }

        public override void OnEnd()
        {
            goPool.FindComponent<UILabel>("gymmaintutorial_gymvip").enabled = false;
            goPool.FindComponent<UISprite>("gymmain_gymvipframe").enabled = false;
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
