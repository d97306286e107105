using System;
using UnityEngine;


/// <summary>
/// Rest between rounds, extends abstract game state.
/// </summary>
public class RoundRestState : BoxingFSMState {
    //FSM state and methods interface
    /// <summary>
    /// When the state is actived callback method.
    /// </summary>
    /// <param name="fsmManager">finite state machine's Engine</param>
    /// <param name="predecessor">preState of the state</param>
    public override void OnActive(Jalrinor.FSM.IFSMManager fsmManager, Jalrinor.FSM.AbsFSMState predecessor)
    {
        // Runs the base activation first so that `active` is set before any of the callbacks below
        // check it.
        base.OnActive(fsmManager, predecessor);
        // Restores normal game speed for the rest scene in case play left the timer scaled.
        GameTimer.TimeScale(1f);           
        // The black overlay must be active before its fade-in command can run on it.
        GameObjectPool.GetInstance().Find("black").SetActiveRecursively(true);                    
        BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state){
            switch (state)
            {
                // Everything below runs only once the screen is fully black, so the round girl
                // spawns and the boxers are repositioned while the player can't see it.
                case UICommandState.END:
                    //Create round girl
                    if (SysInfoManager.SysLevelHigh)
                    {
                        // On higher-end devices the full prefab is used; otherwise the _low
                        // variant. Both are expected to contain a "Roundgirl" child with the same
                        // bone hierarchy, or the Find calls below return null.
                        roundGirlPath = Jalrinor.Res.ResManager.Instantiate< GameObject>("Prefabs/Scene/RoundgirlPath") as GameObject;
                    }
                    else
                    {
                        roundGirlPath = Jalrinor.Res.ResManager.Instantiate<GameObject>("Prefabs/Scene/RoundgirlPath_low") as GameObject;
                    }
                    // Loops the walk so she keeps walking for the whole rest scene instead of
                    // stopping after one cycle.
                    roundGirlPath.transform.Find("Roundgirl").animation["walk_01"].wrapMode = WrapMode.Loop;
                    //show the current round on the brand
                    GameObject brand = roundGirlPath.transform.Find("Roundgirl/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/roundbrand_01").gameObject;
                    // The texture name is the round number plus 2, zero-padded by a literal "0" up
                    // to 9. For example, round 3 gives "Brand_05".
                    string brandshape =
                        RoundManager.GetInstance().CurrentRound <= 7 ? ("Brand_0" + (RoundManager.GetInstance().CurrentRound + 2).ToString()) : "Brand_" + (RoundManager.GetInstance().CurrentRound + 2).ToString();
                    Dev.Log.D(brandshape);
                    brand.GetComponent<MeshRenderer>().material.mainTexture = Jalrinor.Res.ResManager.Load<Texture>("Textures/Brand/"+brandshape);
                    Jalrinor.Components.ComponentHelper.Get<TapRecognizer>(this.gameObject);
                    // The state can be left while the screen is fading, so the scene setup is
                    // skipped once it is no longer active.
                    if (active)
                    {
                        BoxingGameInfo gameInfo = GameManager.GetInstance().gameInfo;
                        // Setting the game state to Rest before the commands below run lets them
                        // see that play has stopped.
                        GameManager.GetInstance().gameInfo.gameState = GameState.Rest;
                        Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new PlayingRoundStats(true, true));
                        Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new PlayingFight(false, true));
                        // Disabling both boxers stops them acting during the rest pose.
                        gameInfo.aggressor.IsEnable = false;
                        gameInfo.defender.IsEnable = false;
                        //move players to rest position and play rest action.
                        gameInfo.player1BoxerController.gameObject.transform.position = GameManager.player1RestPosition;
                        BoxerAnimationHelper.PlayAction(gameInfo.player1BoxerController.gameObject, BoxerUtils.Strategy.relax);
                        gameInfo.player2BoxerController.gameObject.transform.position = GameManager.player2RestPosition;
                        BoxerAnimationHelper.PlayAction(gameInfo.player2BoxerController.gameObject, BoxerUtils.Strategy.relax);
                        // The tracer and shake would override the scripted shots; RoundStart turns
                        // them back on.
                        GameObjectPool.GetInstance().FindComponent<Tracer>("playing_camera_holder").enabled = false;
                        GameObjectPool.GetInstance().FindComponent<CameraShake>("playing_camera").enabled = false;
                    }
                    // The camera shots are scheduled in seconds after the fade: shot 1 at 0, shot
                    // 2 at 4, shot 3 at 8. Each one rechecks `active`, because a tap may already
                    // have ended the state.
                    Handler.GetInstance().HandleDelay((Handler.Message m) => {
                        if (active)
                        {
                            //switch camera shot
                            GameObject camera = GameObjectPool.GetInstance().Find("playing_camera");
                            GameObject cameraLocation = GameObjectPool.GetInstance().Find("roundgirl_camera1");
                            LookAt lookAt = GameObjectPool.GetInstance().FindComponent<LookAt>("playing_camera");
                            lookAt.location = cameraLocation;
                            lookAt.target = roundGirlPath.transform.Find("Roundgirl/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bone001").gameObject;
                            lookAt.enabled = true;
                        }
                    }, 0);
                    Handler.GetInstance().HandleDelay((Handler.Message m) => {
                        if (active)
                        {
                            //switch camera shot
                            GameObject camera = GameObjectPool.GetInstance().Find("playing_camera");
                            GameObject cameraLocation = GameObjectPool.GetInstance().Find("roundgirl_camera2");
                            LookAt lookAt = GameObjectPool.GetInstance().FindComponent<LookAt>("playing_camera");
                            lookAt.location = cameraLocation;
                            lookAt.target = roundGirlPath.transform.Find("Roundgirl/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bone001").gameObject;
                            lookAt.enabled = true;
                        }
                    }, 4F);
                    Handler.GetInstance().HandleDelay((Handler.Message m) =>
                    {
                        if (active)
                        {
                            //switch camera shot
                            GameObject camera = GameObjectPool.GetInstance().Find("playing_camera");
                            GameObject cameraLocation = GameObjectPool.GetInstance().Find("roundgirl_camera3");
                            LookAt lookAt = GameObjectPool.GetInstance().FindComponent<LookAt>("playing_camera");
                            lookAt.location = cameraLocation;
                            lookAt.target = roundGirlPath.transform.Find("Roundgirl/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bone001").gameObject;
                            lookAt.enabled = true;
                        }
                    }, 8F);
                    // Puts the camera back at the round camera's pose, since LookAt has moved it.
                    Handler.GetInstance().HandleDelay((Handler.Message m) => {
                        if (active)
                        {
                            //move camera back to the round camera
                            GameObject camera = GameObjectPool.GetInstance().Find("playing_camera");
                            camera.transform.position = GameManager.GetInstance().roundCamera.transform.position;
                            camera.transform.rotation = GameManager.GetInstance().roundCamera.transform.rotation;
                        }
                    }, 12F);
                    // Starts the next round automatically after 9 seconds unless a tap has already
                    // done so; the `active` check keeps RoundStart from running twice.
                    Handler.GetInstance().HandleDelay((Handler.Message m) =>{
                        if (active)
                        {
                            //switch to next game state when playing finish 
                            RoundStart();
                            // Passing null as the next state lets this state leave itself.
                            OnInactive(fsmManager, null);
                        }
                    }, 9F);
                    // Fades the black overlay back out, revealing the round girl scene.
                    BoxingUIEpic.RunUICommand("black", "blackOut", delegate(UICommandState astate) { 
                        switch(astate)
                        {
                            case UICommandState.END:                              
                                break;
                        }
                    });
                    break;
            }
        });
    }

    /// <summary>
    /// When the state is inactived callback method.
    /// </summary>
    /// <param name="fsmManager">finite state machine's Engine</param>
    /// <param name="infeirior">preState of the state</param>
    public override void OnInactive(Jalrinor.FSM.IFSMManager fsmManager, Jalrinor.FSM.AbsFSMState infeirior)
    {
        base.OnInactive(fsmManager, infeirior);

    }

    /// <summary>
    /// When the state is actived and done
    /// </summary>
    /// <param name="fsmManager">finite state machine's Engine</param>
    /// <param name="predecessor">preState of the state</param>
    public override void OnActiveDone(Jalrinor.FSM.IFSMManager fsmManager, Jalrinor.FSM.AbsFSMState predecessor)
    {

    }

    /// <summary>
    /// When the state is inactived and done
    /// </summary>
    /// <param name="fsmManager">finite state machine's Engine</param>
    /// <param name="infeirior">preState of the state</param>
    public override void OnInactiveDone(Jalrinor.FSM.IFSMManager fsmManager, Jalrinor.FSM.AbsFSMState infeirior)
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
        // A tap skips the rest scene. The `active` guard stops a tap and the timed callback from
        // both starting the round.
        if (active)
        {
            //switch to next game state when playing finish 
            RoundStart();
            OnInactive(fsmManager, null);
        }
    }

    private GameObject roundGirlPath;
    
    /// <summary>
    /// Ends the rest scene behind a black fade. It tears down the round girl and camera scripting,
    /// then posts GameReady so the next round begins.
    /// </summary>
    private void RoundStart()
    {
        GameObjectPool.GetInstance().Find("black").SetActiveRecursively(true);
        BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state) {
            switch (state)
            {
                case UICommandState.END:
                    //stop animation
                    LookAt lookAt = GameObjectPool.GetInstance().FindComponent<LookAt>("playing_camera");
                    // LookAt must be off before the round girl is destroyed, since its target is a
                    // bone of that object.
                    lookAt.enabled = false;
                    // The round starts at 9 s at the latest, before the 12 s callback could move
                    // the camera back, so it goes back to the round camera's pose here.
                    lookAt.transform.position = GameManager.GetInstance().roundCamera.transform.position;
                    lookAt.transform.rotation = GameManager.GetInstance().roundCamera.transform.rotation;
                    //remove roundgirl 
                    UnityEngine.Object.Destroy(roundGirlPath);
                    Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new PlayingRoundStats(false, true));
                    // GameReady is posted while the screen is still black, so the round setup
                    // happens out of sight.
                    GameEvent.Post(GameEvent.GameEventType.GameReady);

                    //enable camera tracking and shake again
                    GameObjectPool.GetInstance().FindComponent<Tracer>("playing_camera_holder").enabled = true;
                    // Restores the camera behaviour that OnActive turned off.
                    GameObjectPool.GetInstance().FindComponent<CameraShake>("playing_camera").enabled = true;
                    BoxingUIEpic.RunUICommand("black", "blackOut", delegate(UICommandState astate) { 
                        switch(astate)
                        {
                            case UICommandState.END:
                                
                                break;
                        }
                    });
                    break;
            }
        });
    }
}
