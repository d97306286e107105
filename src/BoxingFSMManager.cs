/*
 * Provides the single state machine manager for the boxing match. On first request it creates its
 * own host GameObject, and when Unity wakes it, it registers the player-two showtime, round rest
 * and game over states.
 */
using UnityEngine;
using Jalrinor.FSM;

public class BoxingFSMManager : AbsFSMManager
{
        #region Singleton
    private static BoxingFSMManager sInstance;
    public static BoxingFSMManager GetInstance()
    {
        if (sInstance == null)
        {
            GameObject go = new GameObject("_BoxingFSMManager");
            sInstance = go.AddComponent<BoxingFSMManager>();
        }
        return sInstance;
    }
    #endregion
    
    /// <summary>
    /// Unity runs Awake during AddComponent, so a manager created by GetInstance already has its
    /// states registered and sInstance set before GetInstance returns.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        InitFSMState(typeof(ShowTimePlayer2State),
                typeof(RoundRestState),
                typeof(GameOverState));
        sInstance = this;
    }
}
