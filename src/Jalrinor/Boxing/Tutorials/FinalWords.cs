/*
 * Shows a closing tutorial message over the fight screen and, on a tap, tears down the tutorial UI
 * and reinitializes normal play. OnStart attaches a tap recognizer, shows the frame with its text
 * and continue labels, and runs a fight command. OnTap ends the step. OnEnd hides the panels,
 * reruns GameManager's Awake, executes PlayingInit and removes the recognizer. Both analytics
 * calls use step index 17.
 */
using UnityEngine;
using static Jalrinor.Boxing.Utils.Res;
using Jalrinor.Components;
using Jalrinor.Cs;
using Jalrinor.Scenes;
using Jalrinor.UI;

namespace Jalrinor.Boxing.Tutorials
{
    public class FinalWords : BoxingTutorial
    {
        TapRecognizer tr;
        public override void OnStart()
        {
            tr = ComponentHelper.Get<TapRecognizer>(gameObject);
            InitPlaying();

            goPool.Find("frame01").SetActiveRecursively(true);
            goPool.Find("tutorial_text").SetActiveRecursively(true);
            goPool.Find("tutorial_continue").SetActiveRecursively(true);
            goPool.FindComponent<UILabel>("tutorial_text").text = Jalrinor.Boxing.Utils.Res.Str.Tutorials.FINAL_WORDS;
            goPool.FindComponent<UILabel>("tutorial_continue").text = Jalrinor.Boxing.Utils.Res.Str.Tutorials.CONTINUE;
            goPool.FindComponent<UIAnchor>("frame01").relativeOffset.y = 0.5f;

            Commander.GetInstance().Execute(new PlayingFight(true, false));



            FlurryLogger.Tutorial_start(GetStepIndex());
        }

        public override void OnEnd()
        {
            uiSwitcher.HidePopup("tutorialpanel");
            goPool.Find("fightpanel").SetActiveRecursively(false);


            // Awake is called directly here rather than by Unity, so GameManager reruns its setup
            // before PlayingInit is executed.
            GameManager.GetInstance().Awake();
            Commander.GetInstance().Execute(new PlayingInit());

            FlurryLogger.Tutorial_Complete(GetStepIndex());

            if (tr != null)
            {
                Destroy(tr);
            }

        }

        public void OnTap(TapGesture gesture)
        {
            EndTutorial();

        }

        public override int GetStepIndex()
        {
            return 17;
        }
    }
}
