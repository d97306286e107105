/*
 * The final in-fight step: the player triggers a rage punch that knocks the opponent down, then
 * the scene fades out and loads the boxer scene. OnStart freezes both boxers. After 1 second it
 * shows the rage fire and subscribes OnHandleAction, and 0.2 seconds later it shows the pointing
 * finger; Update spins the fire meanwhile. Tapping ragefire01 unsubscribes, plays the punch and
 * the knockdown, and ends the step 3 seconds later. OnEnd marks tutorialPlaying, fades to black
 * and starts the async load.
 */
using UnityEngine;
using Jalrinor;
using static Jalrinor.Boxing.Utils.Res;
using Jalrinor.Cs;
using Jalrinor.Scenes;
using Jalrinor.Tutorials;
using Jalrinor.UI;


namespace Jalrinor.Boxing.Tutorials
{
    public class RagePunchTutorial : BoxingTutorial
    {
        /// <summary>
        /// Assigned in OnStart; until then Update does nothing.
        /// </summary>
        GameObject player1Rage;

        public override void OnStart()
        {
            BoxingTutorialManager.GetInstance().boxerStep = false;
            GameObject player1 = goPool.Find("player1");
            GameObject player2 = goPool.Find("player2");
            player1Rage = goPool.Find("ragefire01");

            goPool.FindComponent<TutorialBoxerController>("player2").DoStrategy(BoxerUtils.Strategy.attack_uppercut_left);
            goPool.FindComponent<BoxerMovement>("player1").isEnable = false;
            goPool.FindComponent<BoxerMovement>("player2").isEnable = false;

            BoxerAnimationHelper.DoAction(player1, BoxerUtils.Strategy.idle_normal);
            Handler.GetInstance().HandleDelay(delegate(Handler.Message message)
            {
                goPool.Find("ragefire01").SetActiveRecursively(true);
                goPool.Find("flame01").SetActiveRecursively(true);
                SoundManager.GetInstance().PlayEffect("fx_rage_full");
                BoxerAnimationHelper.DoAction(player2, BoxerUtils.Strategy.idle_normal);

                // Taps are routed to OnHandleAction only from here on; the rage tap removes the handler.
                UIActionHandler.GetInstance().onHandleAction += OnHandleAction;

                // The finger sits at relative offset (0.1, 0.8) and its sprite tween runs for 0.5
                // seconds. The finger appears 0.2 seconds after this callback, which is 1.2
                // seconds after OnStart.
                goPool.FindComponent<UIAnchor>("finger02").relativeOffset = new Vector2(0.1f, 0.8f);

                goPool.FindComponent<TweenSprite>("finger02").duration = 0.5f;
                goPool.FindComponent<TweenSprite>("finger02").enabled = true;
                Handler.GetInstance().HandleDelay(delegate(Handler.Message m)
                {
                    uiSwitcher.ShowPopup("finger02");
                }, 0.2f);

                FlurryLogger.Tutorial_start(GetStepIndex());

            }, 1f);
        }

        public override void OnEnd()
        {
            // Removing a delegate that is no longer subscribed has no effect in C#, so this line
            // changes nothing if the rage tap already removed it.
            UIActionHandler.GetInstance().onHandleAction -= OnHandleAction;
            BoxingPref.GetInstance().tutorialPlaying = true;

            FlurryLogger.Tutorial_Complete(GetStepIndex());
            // The level load starts only when the blackIn command reports Complete; other states
            // are ignored.
            BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state)
            {
                switch (state)
                {
                    case UICommandState.Complete:
                        {
                            SceneManager.GetInstance().LoadLevelAsync("BoxingLoading", "BoxingBoxer", GameObjectPool.GetInstance());
                        }
                        break;
                }


            });


        }

        void Update()
        {

            if (player1Rage != null)
            {
                // Spins the fire sprite around z at 150 degrees per second, scaled by frame time:
                // at 60 frames per second that is 2.5 degrees per frame.
                player1Rage.transform.Rotate(new Vector3(0, 0, Time.deltaTime * -150));
            }
        }

        /// <summary>
        /// Only a UI event named ragefire01 is handled and returns true; any other event returns
        /// false.
        /// </summary>
        bool OnHandleAction(Jalrinor.UI.UIAction uiAction, string actionValue, UIEvent uiEvent)
        {
            bool stop = false;

            switch (uiEvent.name)
            {
                case "ragefire01":
                    {
                        // Unsubscribing first means a second tap on the fire is not handled again.
                        UIActionHandler.GetInstance().onHandleAction -= OnHandleAction;
                        goPool.FindComponent<UISprite>("blackfight").enabled = false;

                        Commander.GetInstance().Execute(new PlayingRage1Off("UI/Public_02.ragepunch_01"));
                        GameObject player1 = goPool.Find("player1");
                        GameObject player2 = goPool.Find("player2");

                        BoxerAnimationHelper.DoAction(player1, BoxerUtils.Strategy.ragepunch01_hit);
                        Handler.GetInstance().HandleDelay(delegate(Handler.Message message)
                        {
                            BoxerAnimationHelper.DoAction(player2, BoxerUtils.Strategy.knockdown_right);
                            // The sound's second argument is the knockdown clip length minus 0.7
                            // seconds; for example, a 2.0 second clip gives 1.3. The clip is
                            // looked up by the enum member's name, which ToString("f") yields.
                            SoundManager.GetInstance().PlayEffect("fx_knock_down", player2.animation[BoxerUtils.Strategy.knockdown_right.ToString("f")].length - 0.7f);
                        }, 0.5f);


                        goPool.FindComponent<UISprite>("rage01").enabled = true;
                        goPool.Find("rage01").SetActiveRecursively(true);
                        stop = true;

                        uiSwitcher.HidePopup("tutorial_frame");
                        uiSwitcher.HidePopup("left_screen");

                        goPool.FindComponent<TweenSprite>("finger02").enabled = false;
                        uiSwitcher.HidePopup("finger02");

                        // OnEnd is deferred by 3 seconds, while the knockdown itself starts 0.5
                        // seconds after the tap.
                        EndTutorialDelay(3f);

                        break;
                    }
            }
            return stop;
        }


        public override int GetStepIndex()
        {
            return 16;
        }
    }
}
