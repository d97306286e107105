/*
 * Tracks whether each boxer's rage punch is ready and fires it on request. Start registers for
 * GameEvent, takes both BoxerControllers from BoxingGameInfo and creates one RagePunchHandler per
 * boxer from the scene param's boxer data. PlayerRagePunchOn sets a ready flag and shows the UI,
 * Update spins that player's rage sprite while the flag is set, and PlayerRagePunchStart, when
 * allowed, runs the handler, zeroes Anger and posts PlayerRagePunchOff, which clears the flag.
 * Start, Update and the event handler log and swallow any exception.
 */
using UnityEngine;
using Jalrinor.Boxing.RagePunchs;
using System;
using Jalrinor.Cs;

public class RagePunchController : MonoBehaviour
{

    public UISprite player1Rage;
    public UISprite player2Rage;

    public RagePunchHandler player1RagePunch;
    public RagePunchHandler player2RagePunch;

    public BoxerController player1;
    public BoxerController player2;

    public bool player1RageOn = false;
    public bool player2RageOn = false;

    /// <summary>
    /// Set in Awake, so GetInstance returns null before the first Awake and the most recent
    /// instance after that.
    /// </summary>
    public static RagePunchController sIntance;
    public static RagePunchController GetInstance()
    {
        return sIntance;
    }
    void Awake()
    {
        sIntance = this;
    }

    // Use this for initialization
    void Start()
    {
        // A failure such as an unknown PowerPunch is logged and leaves the later fields unset, so
        // a later rage punch for that player throws inside the guarded event handler.
        try
        {
            Jalrinor.Events.EventManager.GetInstance().Register<GameEvent>(OnGameEvent);
            player1 = BoxingGameInfo.GetInstance().player1BoxerController;
            player2 = BoxingGameInfo.GetInstance().player2BoxerController;

            BoxingPlayingSceneParam sceneParam = BoxingSceneParam.Get(BoxingScene.BoxingPlaying) as BoxingPlayingSceneParam;

            BoxerInfo playerInfo1 = sceneParam.player1Info;
            BoxerInfo playerInfo2 = sceneParam.player2Info;

            // The handler class is picked by name, so PowerPunch must equal a class name in
            // Jalrinor.Boxing.RagePunchs such as "RagePunch_2". An unknown name makes Type.GetType
            // return null and CreateInstance throw.
            player1RagePunch =Activator.CreateInstance(Type.GetType("Jalrinor.Boxing.RagePunchs."  + playerInfo1.boxer.PowerPunch)) as RagePunchHandler;
            // The handler gets its data record and controller right after creation, and
            // RagePunchHandler uses both.
            player1RagePunch.ragePunch = BoxingSqlite.GetInstance().GetRagePunch(playerInfo1.boxer);
            player1RagePunch.boxerController = player1;

            player2RagePunch = Activator.CreateInstance(Type.GetType("Jalrinor.Boxing.RagePunchs." + playerInfo2.boxer.PowerPunch)) as RagePunchHandler;
            player2RagePunch.ragePunch = BoxingSqlite.GetInstance().GetRagePunch(playerInfo2.boxer);
            player2RagePunch.boxerController = player2;

        }
        catch (Exception e)
        {
            Dev.Log.E(e);
        }
    }

    void OnDestroy()
    {
        Jalrinor.Events.EventManager.GetInstance().Unregister<GameEvent>(OnGameEvent);
    }

    // Update is called once per frame
    void Update()
    {
        try
        {
            if (player1RageOn)
            {
                // Rotates the sprite at 150 degrees per second about negative z; Time.deltaTime
                // keeps the speed independent of frame rate.
                player1Rage.gameObject.transform.Rotate(new Vector3(0, 0, Time.deltaTime * -150f));
            }
            if (player2RageOn)
            {
                player2Rage.gameObject.transform.Rotate(new Vector3(0, 0, Time.deltaTime * -150f));
            }
        }
        catch (Exception e)
        {
            Dev.Log.E(e);
        }
    }
    void OnGameEvent(GameEvent gameEvent)
    {
        try
        {
            switch (gameEvent.eventType)
            {
                case GameEvent.GameEventType.PlayerRagePunchOn:
                    // The flag check makes a repeated On event for an already ready player a
                    // no-op, so the UI command runs only once until the flag is cleared.
                    if (gameEvent.playerIndex == 1 && !player1RageOn)
                    {
                        player1RageOn = true;
                        SingletonScript<Commander>.GetInstance().Execute(new PlayingRage1On());
                    }
                    else if (gameEvent.playerIndex == 2 && !player2RageOn)
                    {
                        player2RageOn = true;
                        SingletonScript<Commander>.GetInstance().Execute(new PlayingRage2On());
                    }
                    break;

                case GameEvent.GameEventType.PlayerRagePunchOff:
                    // Any index other than 1 clears player 2's flag.
                    if (gameEvent.playerIndex == 1)
                    {
                        player1RageOn = false;
                    }
                    else
                    {
                        player2RageOn = false;
                    }
                    break;
                case GameEvent.GameEventType.PlayerRagePunchStart:
                    // Player 1 fires only when ready, when the event's index matches the local
                    // playerIndex, when not dizzy, and when no recovery or clinch is running.
                    // Other indexes go to the player 2 branch, which has the same conditions for
                    // player 2.
                    if (player1RageOn && gameEvent.playerIndex == BoxingGameInfo.GetInstance().playerIndex
                        && !BoxingGameInfo.GetInstance().player1BoxerController.dizzing && !BoxerRecover.GetInstance().started 
                        && !BoxerClinch.GetInstance().started
                        )
                    {
                        player1RagePunch.DoRagePunch();
                        // Anger resets once the punch starts, and the Off event posted next lets
                        // this handler clear player1RageOn.
                        player1.BoxerInfo.Anger = 0;
                        GameEvent.Post(GameEvent.GameEventType.PlayerRagePunchOff, 1);
                        // Default sprite for a UID outside the four known handlers. The pairing of
                        // UID to sprite is not in order; e.g. RagePunch_2 shows ragepunch_04.
                        string spriteName1 = "UI/Public_01.ragepunch_01";
                        switch (player1RagePunch.ragePunch.UID)
                        {
                            case "RagePunch_1":
                                spriteName1 = "UI/Public_02.ragepunch_01";
                                break;
                            case "RagePunch_2":
                                spriteName1 = "UI/Public_03.ragepunch_04";
                                break;
                            case "RagePunch_3":
                                spriteName1 = "UI/Public_02.ragepunch_02";
                                break;
                            case "RagePunch_4":
                                spriteName1 = "UI/Public_03.ragepunch_03";
                                break;
                        }
                        SingletonScript<Commander>.GetInstance().Execute(new PlayingRage1Off(spriteName1));
                        // Only player 1's punches count toward the achievement, and RagePunch_1
                        // does not count.
                        if (!player1RagePunch.ragePunch.UID.Equals("RagePunch_1"))
                        {
                            Jalrinor.Boxing.Achievements.BoxingAchievement.GetInstance().ragePunchUse++;
                        }
                    }
                    else if (player2RageOn && gameEvent.playerIndex != BoxingGameInfo.GetInstance().playerIndex
                        && !BoxingGameInfo.GetInstance().player2BoxerController.dizzing && !BoxerRecover.GetInstance().started 
                        && !BoxerClinch.GetInstance().started
                        )
                    {
                        // Same sequence as player 1, without the achievement counter.
                        player2RagePunch.DoRagePunch();
                        player2.BoxerInfo.Anger = 0;
                        
                        GameEvent.Post(GameEvent.GameEventType.PlayerRagePunchOff, 2);
                        string spriteName2 = "UI/Public_01.ragepunch_01";
                        switch (player2RagePunch.ragePunch.UID)
                        {
                            case "RagePunch_1":
                                spriteName2 = "UI/Public_02.ragepunch_01";
                                break;
                            case "RagePunch_2":
                                spriteName2 = "UI/Public_03.ragepunch_04";
                                break;
                            case "RagePunch_3":
                                spriteName2 = "UI/Public_02.ragepunch_02";
                                break;
                            case "RagePunch_4":
                                spriteName2 = "UI/Public_03.ragepunch_03";
                                break;
                        }
                        SingletonScript<Commander>.GetInstance().Execute(new PlayingRage2Off(spriteName2));
                    }
                    break;
            }
        }
        catch (Exception e)
        {
            Dev.Log.E(e);
        }
    }
}
