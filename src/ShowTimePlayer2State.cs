using UnityEngine;
using Jalrinor.FSM;


/// <summary>
/// Show time of player 2, extends abstract game state.
/// </summary>
public class ShowTimePlayer2State : BoxingFSMState {
    //FSM state and methods interface
    /// <summary>
    /// When the state is actived callback method.
    /// </summary>
    /// <param name="fsmManager">finite state machine's Engine</param>
    /// <param name="predecessor">preState of the state</param>
    public override void OnActive(IFSMManager fsmManager, AbsFSMState predecessor)
    {
        // The base call comes first so that `active` is set; the state then finishes at once
        // without waiting for input.
        base.OnActive(fsmManager, predecessor);
        GameStart();
        OnInactive(fsmManager, null);
    }

    /// <summary>
    /// When the state is inactived callback method.
    /// </summary>
    /// <param name="fsmManager">finite state machine's Engine</param>
    /// <param name="infeirior">preState of the state</param>
    public override void OnInactive(IFSMManager fsmManager, AbsFSMState infeirior)
    {
        base.OnInactive(fsmManager, infeirior);

    }

    /// <summary>
    /// When the state is actived and done
    /// </summary>
    /// <param name="fsmManager">finite state machine's Engine</param>
    /// <param name="predecessor">preState of the state</param>
    public override void OnActiveDone(IFSMManager fsmManager, AbsFSMState predecessor)
    {

    }

    /// <summary>
    /// When the state is inactived and done
    /// </summary>
    /// <param name="fsmManager">finite state machine's Engine</param>
    /// <param name="infeirior">preState of the state</param>
    public override void OnInactiveDone(IFSMManager fsmManager, AbsFSMState infeirior)
    {

    }

    public override void OnCreate()
    {

    }

    public override void OnDestroy()
    {

    }

    // Boxing Tap gesture callback method
    public void OnTap(TapGesture gesture)
    {
        if (active)
        {
            //switch to next game state when playing finish
            GameStart();
            // Same exit as OnActive, for when a tap arrives while the state is still active.
            OnInactive(fsmManager, null);
        }
    }


    /// <summary>
    /// Leaves player 1 relaxing and parks player 2 at the waiting position, then posts GameStart.
    /// </summary>
    private void GameStart()
    {
        GameObject player1 = GameObjectPool.GetInstance().Find("player1") as GameObject;
        GameObject player2 = GameObjectPool.GetInstance().Find("player2") as GameObject;
        //player 1 do relax and idle
        BoxerAnimationHelper.DoAction(player1, BoxerUtils.Strategy.relax);
        //move player2 out the field, ready fight of the play again button clicked.
        player2.transform.position = GameManager.player2WaitingPosition;
        // GameStart is posted last, so the poses and positions are already set when listeners
        // react to it.
        GameEvent.Post(GameEvent.GameEventType.GameStart);
    }
}
