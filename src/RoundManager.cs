/*
 * Tracks rounds and per-round punch and knockdown counts for both players during a bout. Awake
 * takes the round count and length from preferences for quick play, or uses a default of 3 and 60,
 * and subscribes to game, boxer and collision events. Each RoundStartPrepare moves CurrentRound on
 * from its start value of -1. The player stats properties grow roundStats lazily, so the current
 * round has an entry before any counter is bumped. FinalStats adds up thrown and landed over all
 * rounds, and GetInstance finds the single instance on the _Game object.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Jalrinor.Events;

public class RoundManager : MonoBehaviour
{
	/// <summary>
	/// Number of rounds; IsLastRound compares the zero-based current round against it.
	/// </summary>
	public int roundCount;
	public float roundTime;

	/// <summary>
	/// One entry per round, indexed by round number, filled lazily by GetPlayerStats.
	/// </summary>
	public List<RoundStats> roundStats;

	#region Unity method

	private void Awake()
	{
		roundStats = new List<RoundStats>();
		BoxingPlayingSceneParam param = BoxingSceneParam.Get(BoxingSceneParam.KEY_BoxingPlaying) as BoxingPlayingSceneParam;
		// Only quick play reads its settings from BoxingPref; every other scene type gets 3 rounds
		// and a round time of 60.
		switch(param.sceneType){
		case SceneType.QuickPlay:
			roundCount = BoxingPref.GetInstance().roundCount;
			roundTime = BoxingPref.GetInstance().roundTime;
			break;
		default:
			roundCount = 3;
			roundTime = 60;
			break;
		}
		
		EventManager.GetInstance().Register<GameEvent>(OnGameEvent);
		EventManager.GetInstance().Register<BoxerEvent>(OnBoxerEvent);
		EventManager.GetInstance().Register<CollisionTrigger.CollisionEvent>(OnCollisionEvent);
	}

	private void OnDestroy()
	{
		EventManager.GetInstance().Unregister<GameEvent>(OnGameEvent);
		EventManager.GetInstance().Unregister<BoxerEvent>(OnBoxerEvent);
		EventManager.GetInstance().Unregister<CollisionTrigger.CollisionEvent>(OnCollisionEvent);
	}

	#endregion

	#region 事件处理

	private void OnGameEvent(GameEvent gameEvent)
	{
		// While UITapRecover.recoveGuide is true, every game event is ignored here, including
		// RoundStartPrepare, so CurrentRound does not advance.
		if (GameObjectPool.GetInstance().FindComponent<UITapRecover>(GameObjectPath.UITapRecover).recoveGuide == false)
		{
			switch (gameEvent.eventType)
			{
				case GameEvent.GameEventType.RoundStartPrepare:
					GameStart();
					break;
				case GameEvent.GameEventType.RecoverStart:
					RecoverStart(gameEvent.playerIndex);
					break;
				case GameEvent.GameEventType.RecoverSuccess:
					RecoverSuccess(gameEvent.playerIndex);
					break;
				case GameEvent.GameEventType.RecoverSuccessBefore3:
					RecoverSuccessBefore3(gameEvent.playerIndex);
					break;
				case GameEvent.GameEventType.RecoverFailed:
					RecoverFailed(gameEvent.playerIndex);
					break;
			}
		}
	}

	private void OnBoxerEvent(BoxerEvent boxerEvent)
	{
		switch (boxerEvent.state)
		{
			case BoxerEvent.State.Started:
				// Only attacks count as thrown, and the thrower's side comes from its layer.
				// Before the first round the stats are null, so nothing is counted.
				if (BoxerUtils.IsAttack(boxerEvent.strategy))
				{
					if (LayerHelper.IsLayer(boxerEvent.aggressor.gameObject, LayerHelper.Player1))
					{
						if (Player1Stats != null)
						{
							Player1Stats.thrown ++;
						}
					}
					else if (LayerHelper.IsLayer(boxerEvent.aggressor.gameObject, LayerHelper.Player2))
					{
						if (Player2Stats != null)
						{
							Player2Stats.thrown ++;
						}
					}
				}
				break;
		}
	}

	/// <summary>
	/// A collision on the Player1 layer is credited to player 2 and classified by player 2's
	/// lastStrategy; a collision on the Player2 layer is credited the other way round.
	/// </summary>
	private void OnCollisionEvent(CollisionTrigger.CollisionEvent collisionEvent)
	{
		if (Player2Stats != null && Player2Stats != null)
		{
			if (LayerHelper.IsLayer(collisionEvent.gameObject, LayerHelper.Player1))
			{
				Player2Stats.landed ++;
				// Strategies outside these groups still add to landed, but to none of the jab,
				// hook or uppercut totals.
				switch (BoxingGameInfo.GetInstance().player2BoxerController.lastStrategy)
				{
					case BoxerUtils.Strategy.attack_jab_left:
					case BoxerUtils.Strategy.attack_jab_right:
					case BoxerUtils.Strategy.attack_jab_left_down:
					case BoxerUtils.Strategy.attack_jab_right_down:
						Player2Stats.landedJab ++;
						break;
					case BoxerUtils.Strategy.attack_hook_left:
					case BoxerUtils.Strategy.attack_hook_right:
					case BoxerUtils.Strategy.back_attack_hook_left:
					case BoxerUtils.Strategy.back_attack_hook_right:
					case BoxerUtils.Strategy.attack_hook_left_down:
					case BoxerUtils.Strategy.attack_hook_right_down:
						Player2Stats.landedHook ++;
						break;
					case BoxerUtils.Strategy.attack_uppercut_left:
					case BoxerUtils.Strategy.attack_uppercut_right:
					case BoxerUtils.Strategy.back_attack_uppercut_left:
					case BoxerUtils.Strategy.back_attack_uppercut_right:
					case BoxerUtils.Strategy.attack_uppercut_left_down:
					case BoxerUtils.Strategy.attack_uppercut_right_down:
						Player2Stats.landedUppercut ++;
						break;
				}
			}
			else if (LayerHelper.IsLayer(collisionEvent.gameObject, LayerHelper.Player2))
			{
				Player1Stats.landed ++;
				switch (BoxingGameInfo.GetInstance().player1BoxerController.lastStrategy)
				{
					case BoxerUtils.Strategy.attack_jab_left:
					case BoxerUtils.Strategy.attack_jab_right:
					case BoxerUtils.Strategy.attack_jab_left_down:
					case BoxerUtils.Strategy.attack_jab_right_down:
						Player1Stats.landedJab ++;
						break;
					case BoxerUtils.Strategy.attack_hook_left:
					case BoxerUtils.Strategy.attack_hook_right:
					case BoxerUtils.Strategy.back_attack_hook_left:
					case BoxerUtils.Strategy.back_attack_hook_right:
					case BoxerUtils.Strategy.attack_hook_left_down:
					case BoxerUtils.Strategy.attack_hook_right_down:
						Player1Stats.landedHook ++;
						break;
					case BoxerUtils.Strategy.attack_uppercut_left:
					case BoxerUtils.Strategy.attack_uppercut_right:
					case BoxerUtils.Strategy.back_attack_uppercut_left:
					case BoxerUtils.Strategy.back_attack_uppercut_right:
					case BoxerUtils.Strategy.attack_uppercut_left_down:
					case BoxerUtils.Strategy.attack_uppercut_right_down:
						Player1Stats.landedUppercut ++;
						break;
				}
			}
		}
	}
	
	/// <summary>
	/// The first call moves CurrentRound from -1 to 0, so round numbers are zero-based.
	/// </summary>
	private void GameStart()
	{
		CurrentRound ++;
	}

	private void RecoverStart(int playerIndex)
	{
		// Index 1 means player 1; any other value is counted for player 2. The same holds for the
		// recover handlers below.
		if (playerIndex == 1)
		{
			Player1Stats.knockedDown ++;
		}
		else
		{
			Player2Stats.knockedDown ++;
		}
	}
	
	private void RecoverSuccess(int playerIndex)
	{
		if (playerIndex == 1)
		{
			Player1Stats.getUp ++;
		}
		else
		{
			Player2Stats.getUp ++;
		}
	}

	/// <summary>
	/// Adds to both getUp and getUp3, so getUp3 never exceeds getUp.
	/// </summary>
	private void RecoverSuccessBefore3(int playerIndex)
	{
		if (playerIndex == 1)
		{
			Player1Stats.getUp ++;
			Player1Stats.getUp3 ++;
		}
		else
		{
			Player2Stats.getUp ++;
			Player2Stats.getUp3 ++;
		}
	}
	
	private void RecoverFailed(int playerIndex)
	{
	}
	
	#endregion

	public int RoundCount{
		get{
			return roundCount;
		}
		set{
			roundCount = value;
		}
	}
	
	public float RoundTime{
		get{
			return roundTime;
		}
		set{
			roundTime = value;
		}
	}

	public int CurrentRound{
		get{
			return currentRound;
		}
		set{
			currentRound = value;
		}
	}
	/// <summary>
	/// -1 means no round has started yet; Player1Stats and Player2Stats return null until then.
	/// </summary>
	public int currentRound = -1;
	/// <summary>
	/// With roundCount 3, this is true once currentRound reaches 2, the third zero-based round.
	/// </summary>
	public bool IsLastRound(){
		return currentRound >= roundCount - 1;
	}

	public PlayerStats Player1Stats{
		get{
			return GetPlayerStats(0);
		}
	}

	public PlayerStats Player2Stats{
		get{
			return GetPlayerStats(1);
		}
	}

	/// <summary>
	/// Adds empty RoundStats until there are CurrentRound + 1 entries; with CurrentRound 2 and one
	/// entry, it adds two. It then returns slot 0 or 1 of the current round. With CurrentRound -1
	/// the loop adds nothing and null is returned.
	/// </summary>
	private PlayerStats GetPlayerStats(int playerIndex){
		while(roundStats.Count < CurrentRound + 1){
			RoundStats rs = new RoundStats(BoxingGameInfo.GetInstance().player1BoxerController.boxerInfo,
			                               BoxingGameInfo.GetInstance().player2BoxerController.boxerInfo);
			roundStats.Add(rs);
		}
		if(CurrentRound < 0){
			return null;
		}
		return roundStats[CurrentRound].playerStats[playerIndex];
	}

	public List<RoundStats> RoundStats{
		get{
			return roundStats;
		}
	}

	/// <summary>
	/// Builds a new total on each access. Only thrown and landed are summed over the rounds, so
	/// every other counter stays 0, and the result is whatever finalResult holds.
	/// </summary>
	public RoundStats FinalStats{
		get{
			RoundStats rs = new RoundStats(BoxingGameInfo.GetInstance().player1BoxerController.boxerInfo,
			                               BoxingGameInfo.GetInstance().player2BoxerController.boxerInfo);
			rs.playerStats = new PlayerStats[2];
			rs.playerStats[0] = new PlayerStats();
			rs.playerStats[1] = new PlayerStats();
			for(int i = 0; i < RoundStats.Count; i++){
				RoundStats roundStats = RoundStats[i];
				rs.playerStats[0].thrown += roundStats.playerStats[0].thrown;
				rs.playerStats[0].landed += roundStats.playerStats[0].landed;
				rs.playerStats[1].thrown += roundStats.playerStats[1].thrown;
				rs.playerStats[1].landed += roundStats.playerStats[1].landed;
			}
			rs.roundResult = finalResult;
			return rs;
		}
	}
	public RoundStats.Result finalResult;
	
	#region 组件

	// Static singleton instance
	private static RoundManager sRoundManager;
	/// <summary>
	/// Cached after the first lookup, which finds or creates the _Game object and gets the
	/// RoundManager from it.
	/// </summary>
	public static RoundManager GetInstance()
	{
		// Instance required for the first time, we look for it
		if (sRoundManager == null)
		{
			GameObject parant = Jalrinor.GameObjects.GameObjectHelper.FindOrNew(GameObjectPath._Game);
			sRoundManager = Jalrinor.Components.ComponentHelper.Get<RoundManager>(parant);
		}
		return sRoundManager;
	}
	
	private List<Referee> referees;
	/// <summary>
	/// Loaded on first access, then reused.
	/// </summary>
	public List<Referee> Referees
	{
		get
		{
			if (referees == null)
			{
				referees = Referee.GetReferees();
			}
			return referees;
		}
	}

	#endregion
}

[Serializable]
public class PlayerStats{
	public BoxerInfo boxerInfo;
	public int thrown;
	public int landed;
	public int landedJab;
	public int landedHook;
	public int landedUppercut;
	public int landedPunch;
	public float damage;
	public int knockedDown;
	public int getUp;
	public int getUp3;

	/// <summary>
	/// Hit rate from 0 to 1: 0 with no throws, capped at 1 once landed reaches thrown, otherwise
	/// landed over thrown, so 3 of 12 gives 0.25.
	/// </summary>
	public float PCT{
		get{
			if(thrown == 0){
				return 0;
			}
			if(landed >= thrown){
				return 1;
			}
			return (float)landed / thrown;
		}
	}
	
	/// <summary>
	/// Scores by total damage, not by number of hits.
	/// </summary>
	public float LandedScore(){
		return damage;
	}
}

[Serializable]
public class RoundStats{
	public int roundIndex;
	public PlayerStats[] playerStats;

	public Result roundResult;
	public enum Result{
		DRAW,
		PLAYER1_KO,
		PLAYER2_KO
	}

	/// <summary>
	/// Slot 0 is player 1 and slot 1 is player 2, matching GetPlayerStats; each new entry starts as
	/// DRAW with roundIndex 0.
	/// </summary>
	public RoundStats(BoxerInfo player1Info, BoxerInfo player2Info){
		this.roundIndex = 0;
		this.playerStats = new PlayerStats[2];
		this.playerStats[0] = new PlayerStats();
		this.playerStats[1] = new PlayerStats();
		playerStats[0].boxerInfo = player1Info;
		playerStats[1].boxerInfo = player2Info;
		this.roundResult = RoundStats.Result.DRAW;
	}
}
