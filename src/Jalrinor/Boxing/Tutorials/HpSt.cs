/*
 * Explains the health and stamina bars during a paused fight. OnStart sets up the playing state,
 * fills in the tutorial text, runs a fight command, posts ClinchUnready, reinitializes both
 * players' info panels and shows a darkened frame placed through zero-length tweens. The tap
 * recognizer arrives only 1.5 seconds later, and a tap ends the step. OnEnd turns off the tweens
 * and the text. Analytics uses step index 13.
 */
using UnityEngine;
using static Jalrinor.Boxing.Utils.Res;
using Jalrinor.Components;
using Jalrinor.Cs;
using Jalrinor.UI;

namespace Jalrinor.Boxing.Tutorials
{
    public class HpSt : BoxingTutorial
    {
        TweenAnchor tweenAnchor;
        TweenStretch tweenStretch;

        TapRecognizer tr;

        public override void OnStart()
        {
            InitPlaying();

            goPool.Find("tutorial_text").SetActiveRecursively(true);
            goPool.FindComponent<UILabel>("tutorial_text").enabled = true;
            goPool.Find("tutorial_continue").SetActiveRecursively(true);
            goPool.FindComponent<UILabel>("tutorial_text").text = Jalrinor.Boxing.Utils.Res.Str.Tutorials.HP_ST;
            goPool.FindComponent<UILabel>("tutorial_continue").text = Jalrinor.Boxing.Utils.Res.Str.Tutorials.CONTINUE;
            goPool.FindComponent<UIAnchor>("frame01").relativeOffset.y = 0.5f;


            Commander.GetInstance().Execute(new PlayingFight(true, false));

            GameEvent.Post(GameEvent.GameEventType.ClinchUnready);
            goPool.FindComponent<PlayingPanelAdapter>("_UI").player1Info.Init();
            goPool.FindComponent<PlayingPanelAdapter>("_UI").player2Info.Init();

            uiSwitcher.ShowPopup("tutorial_frame");
            goPool.FindComponent<UISprite>("blackfight").enabled = true;


            tweenAnchor = goPool.FindComponent<TweenAnchor>("tutorial_frame");
            tweenStretch = goPool.FindComponent<TweenStretch>("tutorial_frame");
            UIAnchor uiAnchor = goPool.FindComponent<UIAnchor>("fightpanel01");
            UIStretch uiStrech = goPool.FindComponent<UIStretch>("fightpanel01");
            // fightpanel01's anchor and stretch are passed as the frame's tween settings. With
            // duration 0 and style Once, each tween plays a single zero-length pass instead of
            // animating over time.
            SetTweenAnchor(tweenAnchor, uiAnchor);
            SetTweenStretch(tweenStretch, uiStrech);
            tweenAnchor.style = UITweener.Style.Once;
            tweenStretch.style = UITweener.Style.Once;
            tweenAnchor.duration = 0;
            tweenStretch.duration = 0;
            tweenAnchor.enabled = true;
            tweenStretch.enabled = true;

            // Because the recognizer is fetched only after 1.5 seconds, taps in that window reach
            // no recognizer from this step. If OnEnd runs before the delay elapses, tr is still
            // null and the null check skips Destroy.
            Handler.GetInstance().HandleDelay(delegate(Handler.Message message)
            {
                tr = ComponentHelper.Get<TapRecognizer>(gameObject);
            }, 1.5f);

            FlurryLogger.Tutorial_start(GetStepIndex());
        }

        public override void OnEnd()
        {
            tweenAnchor.enabled = false;
            tweenStretch.enabled = false;


            goPool.FindComponent<UILabel>("tutorial_text").enabled = false;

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
            return 13;
        }
    }
}
