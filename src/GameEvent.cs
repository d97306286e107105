/*
 * Defines a game event that carries a type and an optional player index, and sends it through the
 * EventManager singleton. The Post overloads either send the event at once or pass a delay and a
 * MonoBehaviour through to EventManager.
 */
using UnityEngine;
using Jalrinor.Events;

/// <summary>
/// Events of this class are built only through the two constructors, so eventType is always set.
/// </summary>
public class GameEvent : IEvent {

    // Event type
    public GameEventType eventType;

    // Player index, range: [0, 7]
    public int playerIndex = -1;
    
    // Event type
    public enum GameEventType {
        
        /// <summary>
        /// The members get implicit consecutive integers from 0 in the order written, so inserting
        /// a member changes the number of every member after it.
        /// </summary>
        ClinchReady,
        ClinchUnready,
        ClinchSuccess,
        ClinchFailed,

        PlayerHealthLow,
        PlayerHealthNormal,
        PlayerStaminaLow,
        PlayerStaminaNormal,

        KnockDown,
        Recover,
        RecoverPrepare,
        RecoverStart,
        RecoverSuccess,
        RecoverSuccessBefore3,
        RecoverFailed,
        RecoverTimeup,
        RecoverGuideSuccess,
        
        DistancePlayer1,
        DistancePlayer2,
        DistanceDraw,
        DistanceOff,

        PlayerClinch,
        PlayerBlock,
        PlayerBlockCancel,
        PlayerNormal,
        PlayerRagePunch,
        PlayerDodge,
        PlayerDodgeLeft,
        PlayerDodgeRight,
        PlayerBlockBroken,
        PlayerRagePunchOn,

        PlayerRagePunchStart,

        PlayerRagePunchOff,
        PlayerHealthChange,

        OpponentClinch,
        
        GameInit,
        GameReset,
        GameReady,
        GameStart,
        GameOver,
        GameOverResult,
        GameRest,
        
        GameResult,
        GameReplay,
        GamePause,
        GameContinue,
        GameToggle,
        GameTimeUp,

        ShowTimePlayer1,
        ShowTimePlayer2,

        RoundStartPrepare,
        RoundStart,
        RoundOver,

        TimeSlow,
        TimeQuick,
        TimeNormal,
    }

    // Ctor
    public GameEvent(GameEventType eventType) {
        // With this constructor, playerIndex stays at -1, meaning no player is given.
        this.eventType = eventType;
    }

    // Ctor
    public GameEvent(GameEventType eventType, int playerIndex) {
        this.eventType = eventType;
        this.playerIndex = playerIndex;
    }

    // Post an event
    public static void Post(GameEventType eventType) {
        EventManager.GetInstance().Post(new GameEvent(eventType));
    }
    
    // Post an event
    public static void Post(GameEventType eventType, int playerIndex) {
        EventManager.GetInstance().Post(new GameEvent(eventType, playerIndex));
    }

    // Post an event
    public static void Post(GameEventType eventType, float delaySec, MonoBehaviour mono) {
        // The delay and the MonoBehaviour go to EventManager unchanged, so the wait itself is
        // handled there.
        EventManager.GetInstance().Post(new GameEvent(eventType), delaySec, mono);
    }
    
    // Post an event
    public static void Post(GameEventType eventType, int playerIndex, float delaySec, MonoBehaviour mono) {
        EventManager.GetInstance().Post(new GameEvent(eventType, playerIndex), delaySec, mono);
    }
}
