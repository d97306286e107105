/*
 * Runs the end-of-match sequence. On activation it picks the winner from the referees' summed
 * scores and lets a knockout override that. It then fades to black and, once the fade succeeds,
 * poses both boxers, fills the scoreboard labels and points the playing camera at a boxer's neck
 * bone. Timed callbacks on the shared Handler re-aim the camera after three seconds and, after
 * six, post the GameOverResult event with playerIndex and leave the state; a tap does the same
 * early. Every delayed callback checks active first, so it only acts while this state is still
 * running.
 */
using UnityEngine;
using System.Collections.Generic;
using Jalrinor.Events;
using Jalrinor.Cs;
using Jalrinor.FSM;
using Jalrinor.Components;
using Jalrinor.Boxing.Utils;

/// <summary>
/// String names kept equal to the class names of the three states that BoxingFSMManager registers.
/// </summary>
public class StateName
{
    public static string ShowTimePlayer2State = "ShowTimePlayer2State";
    public static string RoundRestState = "RoundRestState";
    public static string GameOverState = "GameOverState";
}

public class GameOverState : BoxingFSMState
{
    /// <summary>
    /// Set from info when the state is entered and left unchanged when info is null, so it is -1
    /// until a value arrives; it is posted with the GameOverResult event.
    /// </summary>
    public int playerIndex = -1;

    public override void OnActive(IFSMManager fsmManager, AbsFSMState predecessor)
    {
        base.OnActive(fsmManager, predecessor);
        GameTimer.TimeScale(1f);

        if (info != null)
        {
            // The cast assumes info holds a boxed int; any other type throws InvalidCastException.
            playerIndex = (int)info;
        }

        // Result codes used below: 1 means player 1 won, 2 means player 2 won, and anything else
        // (3 here) is a draw.
        int result = 2;

        List<Referee> referees = RoundManager.GetInstance().Referees;
        int player1Total = 0;
        int player2Total = 0;
        // Sums every referee's card per player. For example, totals of (10, 9) and (9, 10) from
        // two referees give 19 each, so result becomes 3; an empty referee list gives 0 against 0,
        // also a draw.
        for (int i = 0; i < referees.Count; i++)
        {
            Referee referee = referees[i];
            int total1 = referee.GetTotal(0);
            int total2 = referee.GetTotal(1);
            player1Total += total1;
            player2Total += total2;
        }
        if (player1Total > player2Total)
        {
            result = 1;
        }
        else if (player1Total < player2Total)
        {
            result = 2;
        }
        else
        {
            result = 3;
        }

        // A knockout overrides the score. If the entering index equals the opponent's index,
        // player 1 wins; if it equals the player's own index, player 2 wins. With playerIndex at
        // -1, neither branch fires unless one of those indices is also -1.
        if (BoxingGameInfo.GetInstance().opponentIndex == playerIndex)
        {
            result = 1;
        }
        else if (BoxingGameInfo.GetInstance().playerIndex == playerIndex)
        {
            result = 2;
        }

        // The black overlay object is switched on before the blackIn command runs on it.
        // Everything below waits for that command's success callback, and any other callback state
        // does nothing.
        GameObject black = GameObjectPool.GetInstance().Find("black");
        black.SetActiveRecursively(true);

        BoxingUIEpic.RunUICommand("black", "blackIn", (UICommandState state) =>
        {
            switch (state)
            {
                case UICommandState.success:
                    {
                        TapRecognizer tapRec = ComponentHelper.Get<TapRecognizer>(gameObject);
                        GameObject player11 = GameObjectPool.GetInstance().Find("player1");
                        GameObject player22 = GameObjectPool.GetInstance().Find("player2");
                        GameObject targetCamera = GameObjectPool.GetInstance().Find("showtime2_camera");
                        // ta01 is the camera's look-at target: this neck bone in the Bip001 rig,
                        // on player 1 unless the branch below switches it to player 2.
                        GameObject ta01 = player11.transform.Find("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck").gameObject;
                        // Both boxers start on the win and lose marks with zero rotation; the
                        // branches below may swap the marks.
                        player11.transform.position = GameManager.winPosition;
                        player22.transform.position = GameManager.losePosition;
                        player11.transform.eulerAngles = Vector3.zero;
                        player22.transform.eulerAngles = Vector3.zero;
                        // Each branch picks the win or failed animations, fills txt01 and txt02,
                        // and chooses the camera. The draw branch leaves txt02 as it was.
                        switch (result)
                        {
                            case 1:
                                //player 1 win

                                BoxerAnimationHelper.DoAction(player11, BoxerUtils.Strategy.win);
                                BoxerAnimationHelper.DoAction(player22, BoxerUtils.Strategy.failed);
                                GameObjectPool.GetInstance().Find("scoreboardpanel").active = true;
                                GameObjectPool.GetInstance().Find("txt01").SetActiveRecursively(true);
                                GameObjectPool.GetInstance().FindComponent<UILabel>("txt01").text = Res.Str.WINNER;
                                GameObjectPool.GetInstance().FindComponent<UILabel>("txt02").text = player11.GetComponent<BoxerController>().boxerInfo.Name;
                                
                                ta01 = player11.transform.Find("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck").gameObject;
                                player11.transform.position = GameManager.winPosition;
                                player22.transform.position = GameManager.losePosition;

                                targetCamera = GameObjectPool.GetInstance().Find("gameover_win_camera");

                                // Three seconds later, if the state is still active, the playing
                                // camera is placed on the win camera again and tracks player 1's
                                // neck, re-applying the shot set right after this switch.
                                Handler.GetInstance().HandleDelay((Handler.Message messge) =>
                                {
                                    if (active)
                                    {
                                        targetCamera = GameObjectPool.GetInstance().Find("gameover_win_camera");
                                        GameObject viewcamera = GameObjectPool.GetInstance().Find("playing_camera");
                                        LookAt lookAt = viewcamera.GetComponent<LookAt>();
                                        viewcamera.transform.position = targetCamera.transform.position;
                                        viewcamera.transform.rotation = targetCamera.transform.rotation;
                                        lookAt.location = targetCamera;
                                        lookAt.target = player11.transform.Find("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck").gameObject;
                                        lookAt.enabled = true;
                                    }
                                }, 3f);
                                break;
                            case 2:
                                //player 2 win
                                BoxerAnimationHelper.DoAction(player11, BoxerUtils.Strategy.failed);
                                BoxerAnimationHelper.DoAction(player22, BoxerUtils.Strategy.win);
                                GameObjectPool.GetInstance().Find("scoreboardpanel").active = true;
                                GameObjectPool.GetInstance().Find("txt01").SetActiveRecursively(true);
                                GameObjectPool.GetInstance().FindComponent<UILabel>("txt01").text = Res.Str.WINNER;
                                GameObjectPool.GetInstance().FindComponent<UILabel>("txt02").text = player22.GetComponent<BoxerController>().boxerInfo.Name;
                                player11.transform.position = GameManager.losePosition;
                                player22.transform.position = GameManager.winPosition;
                                ta01 = player22.transform.Find("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck").gameObject;
                                targetCamera = GameObjectPool.GetInstance().Find("gameover_win_camera");

                                Handler.GetInstance().HandleDelay((Handler.Message messge) =>
                                {
                                    if (active)
                                    {
                                        // For a player 2 win the delayed shot uses the lose camera
                                        // and aims at the winner, player 2.
                                        targetCamera = GameObjectPool.GetInstance().Find("gameover_lose_camera");
                                        GameObject viewcamera = GameObjectPool.GetInstance().Find("playing_camera");
                                        LookAt lookAt = viewcamera.GetComponent<LookAt>();
                                        viewcamera.transform.position = targetCamera.transform.position;
                                        viewcamera.transform.rotation = targetCamera.transform.rotation;
                                        lookAt.location = targetCamera;
                                        lookAt.target = player22.transform.Find("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck").gameObject;
                                        lookAt.enabled = true;
                                    }
                                }, 3f);
                                break;
                            default:
                                //draw
                                BoxerAnimationHelper.DoAction(player11, BoxerUtils.Strategy.failed);
                                BoxerAnimationHelper.DoAction(player22, BoxerUtils.Strategy.failed);
                                GameObjectPool.GetInstance().Find("scoreboardpanel").active = true;
                                GameObjectPool.GetInstance().Find("txt01").SetActiveRecursively(true);
                                GameObjectPool.GetInstance().FindComponent<UILabel>("txt01").text = Res.Str.DRAW;
                                ta01 = player11.transform.Find("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck").gameObject;
                                player11.transform.position = GameManager.losePosition;
                                player22.transform.position = GameManager.winPosition;
                                // A draw uses the lose camera with player 1's neck as the target
                                // and schedules no delayed re-aim.
                                targetCamera = GameObjectPool.GetInstance().Find("gameover_lose_camera");
                                break;

                        }

                        // Repeats the knockout check against playerIndex and overwrites the labels
                        // from the switch with the KO text and the winner's name plus "!". Here
                        // the name comes from BoxingGameInfo rather than from the scene objects.
                        if (BoxingGameInfo.GetInstance().opponentIndex == playerIndex)
                        {
                            GameObjectPool.GetInstance().FindComponent<UILabel>("txt01").text = Res.Str.WINNER_KO;
                            GameObjectPool.GetInstance().FindComponent<UILabel>("txt02").text = BoxingGameInfo.GetInstance().player1BoxerController.BoxerInfo.Name + "!";
                        }
                        else if (BoxingGameInfo.GetInstance().playerIndex == playerIndex)
                        {
                            GameObjectPool.GetInstance().FindComponent<UILabel>("txt01").text = Res.Str.WINNER_KO;
                            GameObjectPool.GetInstance().FindComponent<UILabel>("txt02").text = BoxingGameInfo.GetInstance().player2BoxerController.BoxerInfo.Name + "!";
                        }

                        // After six seconds, if still active, the result is posted and the state
                        // leaves by calling OnInactive directly. OnTap runs the same two steps
                        // earlier, and both paths test active.
                        Handler.GetInstance().HandleDelay((Handler.Message messge) =>
                        {
                            if (active)
                            {
                                GameOverResult();
                                OnInactive(fsmManager, null);
                            }
                        }, 6.0f);

                        // Tracer on the camera holder and CameraShake on the camera are disabled
                        // before the camera is placed at targetCamera and told to look at ta01, so
                        // neither component keeps acting on it during the end shot.
                        GameObjectPool.GetInstance().FindComponent<Tracer>("playing_camera_holder").enabled = false;
                        GameObjectPool.GetInstance().FindComponent<CameraShake>("playing_camera").enabled = false;
                        GameObject viewcamera2 = GameObjectPool.GetInstance().Find("playing_camera");
                        LookAt lookAt2 = viewcamera2.GetComponent<LookAt>();
                        viewcamera2.transform.position = targetCamera.transform.position;
                        viewcamera2.transform.rotation = targetCamera.transform.rotation;
                        lookAt2.location = targetCamera;
                        lookAt2.target = ta01;
                        lookAt2.enabled = true;

                        // Fades the overlay back out once the shot is set; its success case needs
                        // no further work.
                        BoxingUIEpic.RunUICommand("black", "blackOut", (UICommandState astate) =>
                        {
                            switch (astate)
                            {
                                case UICommandState.success:
                                    break;
                            }
                        });

                        SoundManager.GetInstance().PlayEffect("fx_winner_claim");
                        break;
                    }
            }
        });
    }

    public override void OnInactive(IFSMManager fsmManager, AbsFSMState infeirior)
    {
        base.OnInactive(fsmManager, infeirior);


    }

    /// <summary>
    /// Left empty; all the work of this state happens in OnActive and its callbacks.
    /// </summary>
    public override void OnActiveDone(IFSMManager fsmManager, AbsFSMState predecessor)
    {
    }

    public override void OnInactiveDone(IFSMManager fsmManager, AbsFSMState infeirior)
    {
    }

    public override void OnCreate()
    {
    }

    public override void OnDestroy()
    {
    }

    /// <summary>
    /// Tap handler that ends the sequence early with the same steps as the six-second callback; it
    /// does nothing once active is false.
    /// </summary>
    public void OnTap(TapGesture gesture)
    {
        if (active)
        {
            GameOverResult();
            OnInactive(this.fsmManager, null);
        }
    }

    /// <summary>
    /// Posts the GameOverResult game event carrying the current playerIndex.
    /// </summary>
    private void GameOverResult()
    {
        GameEvent.Post(GameEvent.GameEventType.GameOverResult, playerIndex);
    }
}
