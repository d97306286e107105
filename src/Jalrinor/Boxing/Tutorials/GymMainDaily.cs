/*
 * A gym-tutorial step that highlights daily training. OnStart enables its label and frame, swaps
 * the black backdrop for the transparent one and attaches a tap recognizer. A tap calls
 * EndTutorial. OnEnd hides the label and frame and destroys the recognizer, but leaves both
 * backdrop sprites as they are.
 */
using UnityEngine;
using Jalrinor.Components;

namespace Jalrinor.Boxing.Tutorials
{
    public class GymMainDaily : GymMainTutorial
    {
        TapRecognizer tr;
        public GymMainDaily()
        {

        }

        public override void OnStart()
        {
            goPool.FindComponent<UILabel>("gymmaintutorial_dailytraining").enabled = true;
            goPool.FindComponent<UISprite>("gymmain_dailyframe").enabled = true;
            goPool.FindComponent<UISprite>("gymmainblack").enabled = false;
            goPool.FindComponent<UISprite>("gymmaintrans").enabled = true;
            tr = ComponentHelper.Get<TapRecognizer>(gameObject);

        }

        public override void OnEnd()
        {
            goPool.FindComponent<UILabel>("gymmaintutorial_dailytraining").enabled = false;
            goPool.FindComponent<UISprite>("gymmain_dailyframe").enabled = false;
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
