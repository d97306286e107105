/*
 * Explains the rage meter during a paused fight. OnStart attaches a tap recognizer, sets up the
 * playing state and the tutorial text, runs a fight command, posts ClinchUnready and shows the
 * frame placed onto bg04 through zero-length tweens. A tap ends the step. OnEnd turns off the
 * tweens and the text, deactivates frame01 and removes the recognizer. Analytics uses step index
 * 15.
 */
using UnityEngine;
using Jalrinor;
using static Jalrinor.Boxing.Utils.Res;
using Jalrinor.Components;
using Jalrinor.Cs;
using Jalrinor.Scenes;
using Jalrinor.UI;

namespace Jalrinor.Boxing.Tutorials
{
    public class Rage : BoxingTutorial
    {
        TweenAnchor tweenAnchor;
        TweenStretch tweenStretch;

        TapRecognizer tr;

        public override void OnStart()
        {
            tr = ComponentHelper.Get<TapRecognizer>(gameObject);
            InitPlaying();

            goPool.Find("tutorial_text").SetActiveRecursively(true);
            goPool.FindComponent<UILabel>("tutorial_text").enabled = true;
            goPool.Find("tutorial_continue").SetActiveRecursively(true);
            goPool.FindComponent<UILabel>("tutorial_text").text = Jalrinor.Boxing.Utils.Res.Str.Tutorials.RAGE;
            goPool.FindComponent<UILabel>("tutorial_continue").text = Jalrinor.Boxing.Utils.Res.Str.Tutorials.CONTINUE;
            goPool.FindComponent<UIAnchor>("frame01").relativeOffset.y = 0.5f;


            Commander.GetInstance().Execute(new PlayingFight(true, false));
            GameEvent.Post(GameEvent.GameEventType.ClinchUnready);

            uiSwitcher.ShowPopup("tutorial_frame");

            tweenAnchor = goPool.FindComponent<TweenAnchor>("tutorial_frame");
            tweenStretch = goPool.FindComponent<TweenStretch>("tutorial_frame");
            UIAnchor uiAnchor = goPool.FindComponent<UIAnchor>("bg04");
            UIStretch uiStrech = goPool.FindComponent<UIStretch>("bg04");
            // bg04's anchor and stretch are handed to the frame's tweens. Duration 0 with style
            // Once gives a single zero-length pass, so the tweens do not animate over time.
            SetTweenAnchor(tweenAnchor, uiAnchor);
            SetTweenStretch(tweenStretch, uiStrech);
            tweenAnchor.style = UITweener.Style.Once;
            tweenStretch.style = UITweener.Style.Once;
            tweenAnchor.duration = 0;
            tweenStretch.duration = 0;
            tweenAnchor.enabled = true;
            tweenStretch.enabled = true;

            FlurryLogger.Tutorial_start(GetStepIndex());
        }

        public override void OnEnd()
        {
            tweenAnchor.enabled = false;
            tweenStretch.enabled = false;


            goPool.FindComponent<UILabel>("tutorial_text").enabled = false;
            goPool.Find("frame01").SetActiveRecursively(false);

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

        public override bool GetDone()
        {
            // The step counts as done only when the stored int is exactly 1; a missing key yields
            // the default 0, which means not done. The key carries RagePunchTutorial's name, not
            // this class's.
            return PlayerPrefs.GetInt("T_RagePunchTutorial", 0) == 1;
        }

        public override int GetStepIndex()
        {
            return 15;
        }
    }
}
