using UnityEngine;
using Jalrinor.Games;
using Jalrinor.GameObjects;
using Jalrinor.Components;

// BoxingPlaying:
// - Record the info
// BoxingGym:
// - Query the info
public class BoxingGameInfo : MonoBehaviour, IGameInfo {

    // State of game, see enum GameState
    public GameState gameState;

    // Index of player boxer, range: [0,7]
    public int playerIndex;
    
    // Index of opponent boxer, range: [0,7]
    public int opponentIndex;
    
    // Player boxer controller script
    public BoxerController player1BoxerController = null;
    
    // Opponent boxer controller script
    public BoxerController player2BoxerController = null;

    // Aggressor side
    [HideInInspector] public BoxerController aggressor = null;

    // Defender side
    [HideInInspector] public BoxerController defender = null;

    [HideInInspector] public BoxerUtils.Strategy strategy;

    // Recover side
    [HideInInspector] public BoxerController recover = null;
    
    // Waiter side
    [HideInInspector] public BoxerController waiter = null;

    // Instance
    private static BoxingGameInfo sBoxingGameInfo = null;

    // Get instance
    public static BoxingGameInfo GetInstance() {
        // Unity's == treats a destroyed component as null, so after "_Game" is destroyed the next
        // call looks the component up again instead of returning the dead reference.
        if (null == sBoxingGameInfo) {
            GameObject _Game = GameObjectHelper.FindOrNew("_Game");
            sBoxingGameInfo = ComponentHelper.Get<BoxingGameInfo>(_Game);
        }
        return sBoxingGameInfo;
    }
}
