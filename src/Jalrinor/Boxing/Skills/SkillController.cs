/*
 * Turns game and boxer events into temporary stat changes for each boxer's two skills. On Start,
 * SkillController reads both boxers' two skill names, builds the matching SkillHandler subclass by
 * reflection, and gives each one its stats row, player number and BoxerController. Every GameEvent
 * and BoxerEvent then goes to all four handlers. A handler whose StartEvent accepts the event is
 * started; otherwise one whose StopEvent accepts it is stopped. Starting sets a coefficient on the
 * boxer's BoxerInfo, and for some skills shows a HUD icon; stopping puts it back. A slot left null
 * when creation fails is skipped everywhere.
 */
using UnityEngine;
using System;
using Jalrinor.Events;
using Jalrinor.Boxing.Skills;

public class SkillController : MonoBehaviour
{
	/// <summary>
	/// Slots are named by player and skill number; any of them may be null when its class could not
	/// be built, and every caller checks for that.
	/// </summary>
	public SkillHandler player1Skill1;
	public SkillHandler player1Skill2;
	public SkillHandler player2Skill1;
	public SkillHandler player2Skill2;

	private void Start()
	{
		// Events are registered first, so if reading the scene parameter throws, the events stay
		// subscribed and the handler slots stay null.
		try
		{
			EventManager.GetInstance().Register<GameEvent>(OnGameEvent);
			EventManager.GetInstance().Register<BoxerEvent>(OnBoxerEvent);
			
			BoxerController player1BoxerController = BoxingGameInfo.GetInstance().player1BoxerController;
			BoxerController player2BoxerController = BoxingGameInfo.GetInstance().player2BoxerController;
			// The cast gives null if the stored parameter is of another type; the next line then
			// throws into the catch below.
			BoxingPlayingSceneParam sceneParam = BoxingSceneParam.Get(BoxingSceneParam.KEY_BoxingPlaying) as BoxingPlayingSceneParam;
			BoxerInfo player1Info = sceneParam.player1Info;
			BoxerInfo player2Info = sceneParam.player2Info;
			// The third argument, 1 or 2, becomes SkillHandler.playerIndex, which the skills use
			// to choose the left or right HUD icon; the fourth picks the Skill1 or Skill2 entry.
			player1Skill1 = CreateSkill(player1BoxerController, player1Info, 1, 1);
			player1Skill2 = CreateSkill(player1BoxerController, player1Info, 1, 2);
			player2Skill1 = CreateSkill(player2BoxerController, player2Info, 2, 1);
			player2Skill2 = CreateSkill(player2BoxerController, player2Info, 2, 2);
		}
		catch (Exception ex)
		{
			Dev.Log.E(ex);
		}
	}

	/// <summary>
	/// Polled every frame; each call catches its own exceptions, so one failing handler does not
	/// stop the others.
	/// </summary>
	private void Update()
	{
		UpdateSkill(player1Skill1);
		UpdateSkill(player1Skill2);
		UpdateSkill(player2Skill1);
		UpdateSkill(player2Skill2);
	}

	private void OnDestroy()
	{
		EventManager.GetInstance().Unregister<GameEvent>(OnGameEvent);
		EventManager.GetInstance().Unregister<BoxerEvent>(OnBoxerEvent);
	}

	/// <summary>
	/// Stops one handler with a null event; every StopSkill shown passes the event only to the base
	/// method, which ignores it.
	/// </summary>
	private void StopSkill(SkillHandler skillHandler)
	{
		try
		{
			if (skillHandler != null)
			{
				skillHandler.StopSkill(null);
			}
		}
		catch (Exception ex)
		{
			Dev.Log.E(ex);
		}
	}

	/// <summary>
	/// Builds the handler for one slot by reflection. If the boxer's name matches no type,
	/// Type.GetType returns null and Activator.CreateInstance throws. If skillIndex is neither 1
	/// nor 2, skillHandler stays null and the playerIndex assignment throws. In both cases the
	/// exception is logged and null is returned, which leaves that slot empty.
	/// </summary>
	private SkillHandler CreateSkill(BoxerController boxerController, BoxerInfo boxerInfo, int playerIndex, int skillIndex)
	{
		try
		{
			SkillHandler skillHandler = null;
			if (skillIndex == 1)
			{
				// The class name is the boxer's Skill1 value inside the Jalrinor.Boxing.Skills
				// namespace, so it must match a class name such as Skill_3 exactly.
				skillHandler = Activator.CreateInstance(System.Type.GetType("Jalrinor.Boxing.Skills." + boxerInfo.boxer.Skill1)) as SkillHandler;
				// The handler's numbers (A, B) are read separately for the same boxer; the
				// subclasses use them as their chances and multipliers.
				skillHandler.skill = BoxingSqlite.GetInstance().GetSkill1(boxerInfo.boxer);
			}
			else if (skillIndex == 2)
			{
				skillHandler = Activator.CreateInstance(System.Type.GetType("Jalrinor.Boxing.Skills." + boxerInfo.boxer.Skill2)) as SkillHandler;
				skillHandler.skill = BoxingSqlite.GetInstance().GetSkill2(boxerInfo.boxer);
			}
			skillHandler.playerIndex = playerIndex;
			skillHandler.boxerController = boxerController;

			return skillHandler;
		}
		catch (Exception ex)
		{
			Dev.Log.E(ex);
		}

		return null;
	}

	#region 事件处理

	/// <summary>
	/// Each event goes to all four handlers in a fixed order: player 1 skill 1, player 1 skill 2,
	/// player 2 skill 1, then player 2 skill 2.
	/// </summary>
	private void OnGameEvent(GameEvent gameEvent)
	{
		Check(gameEvent, player1Skill1);
		Check(gameEvent, player1Skill2);
		Check(gameEvent, player2Skill1);
		Check(gameEvent, player2Skill2);
	}

    /// <summary>
    /// Same fan-out as OnGameEvent; both event types arrive at handlers typed as object, and
    /// handlers tell them apart with type tests.
    /// </summary>
    private void OnBoxerEvent(BoxerEvent boxerEvent)
    {
		Check(boxerEvent, player1Skill1);
		Check(boxerEvent, player1Skill2);
		Check(boxerEvent, player2Skill1);
		Check(boxerEvent, player2Skill2);
    }

	/// <summary>
	/// Start takes priority: when StartEvent accepts an event, StopEvent is not asked. started is
	/// not checked here, so a start event calls StartSkill again on a running skill unless the
	/// skill guards against it itself, as Skill_3 does.
	/// </summary>
	private void Check(object eventInfo, SkillHandler skillHandler)
	{
		try
		{
			if (skillHandler == null)
			{
				return;
			}
			if (skillHandler.StartEvent(eventInfo))
			{
				skillHandler.StartSkill(eventInfo);
			}
			else if (skillHandler.StopEvent(eventInfo))
			{
				skillHandler.StopSkill(eventInfo);
			}
		}
		catch (Exception ex)
		{
			Dev.Log.E(ex);
		}
	}
	
	/// <summary>
	/// Update runs only when NeedUpdate returns true and the base started flag is set; the base
	/// NeedUpdate returns false.
	/// </summary>
	private void UpdateSkill(SkillHandler skillHandler)
	{
		try
		{
			if (skillHandler == null)
			{
				return;
			}
			if (skillHandler.NeedUpdate())
			{
				if (skillHandler.started)
				{
					skillHandler.Update();
				}
			}
		}
		catch (Exception ex)
		{
			Dev.Log.E(ex);
		}
    }

	#endregion
}

namespace Jalrinor.Boxing.Skills
{
	/// <summary>
	/// Base for every skill. CreateSkill sets playerIndex, skill and boxerController after
	/// construction, so these fields are unset inside a constructor. Overrides must call
	/// base.StartSkill and base.StopSkill to keep started correct, because UpdateSkill reads it.
	/// </summary>
	public abstract class SkillHandler
	{
		/// <summary>
		/// 1 or 2, as passed to CreateSkill; it picks the HUD side and is not used to match events.
		/// </summary>
		public int playerIndex;
		public Excel.Json.Skill skill;
		public BoxerController boxerController;
		
		public bool started;
		
		/// <summary>
		/// Return true to claim an event; they receive GameEvent or BoxerEvent instances typed as
		/// object.
		/// </summary>
		public abstract bool StartEvent(object eventInfo);
		public abstract bool StopEvent(object eventInfo);
		
		public virtual void StartSkill(object eventInfo)
		{
			started = true;
		}
		
		public virtual void StopSkill(object eventInfo)
		{
			started = false;
		}
		
		/// <summary>
		/// Overriding this to return true makes SkillController call Update every frame while the
		/// skill is started.
		/// </summary>
		public virtual bool NeedUpdate()
		{
			return false;
		}
		
		public virtual void Update()
		{
		}
	}

	// 激烈之拳 - 每次出拳有一定几率提升Power值
	public class Skill_1 : SkillHandler
	{
		/// <summary>
		/// Starts on each punch started by this boxer and stops when that punch lands: LandedPost is
		/// posted by the boxer hit, with this boxer second (defender).
		/// </summary>
		public override bool StartEvent(object eventInfo)
		{
			try
			{
				if (eventInfo is BoxerEvent)
				{
					BoxerEvent boxerEvent = (BoxerEvent)eventInfo;
					// Only punches thrown by this handler's own boxer count, and IsAttack filters
					// out strategies that are not attacks.
					if (boxerEvent.aggressor == boxerController)
					{
						if (boxerEvent.state == BoxerEvent.State.Started && BoxerUtils.IsAttack(boxerEvent.strategy))
						{
							return true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
			return false;
		}
		
		public override bool StopEvent(object eventInfo)
		{
			try
			{
				if (eventInfo is BoxerEvent)
				{
					BoxerEvent boxerEvent = (BoxerEvent)eventInfo;
					if (boxerEvent.defender == boxerController)
					{
						if (boxerEvent.state == BoxerEvent.State.LandedPost)
						{
							return true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
			return false;
		}
		public override void StartSkill(object eventInfo)
		{
			try
			{
				base.StartSkill(eventInfo);
				// Random.value lies in [0, 1], so the boost fires with a chance of about A. With A
				// = 0.3, roughly three punches in ten set powerCoef to 1 + B, which is 1.5 when B
				// = 0.5; on a miss, powerCoef is left unchanged.
				float rd = UnityEngine.Random.value;
				if (rd <= skill.A)
				{
					boxerController.BoxerInfo.powerCoef = 1 + skill.B;
				}
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
		}
		
		public override void StopSkill(object eventInfo)
		{
			try
			{
				base.StopSkill(eventInfo);
				// Reset to 1 whether or not this punch was boosted.
				boxerController.BoxerInfo.powerCoef = 1;
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
		}
	}

	// 单挑王者 - 回合开始至回合结束提升Rage。
	public class Skill_2 : SkillHandler
	{
		public override bool StartEvent(object eventInfo)
		{
			try
			{
				if (eventInfo is GameEvent)
				{
					GameEvent gameEvent = (GameEvent)eventInfo;
					// Active from RoundStart to RoundOver; Skill_4, Skill_6, Skill_7 and Skill_8
					// use the same window.
					if (gameEvent.eventType == GameEvent.GameEventType.RoundStart)
					{
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
			return false;
		}
		
		public override bool StopEvent(object eventInfo)
		{
			try
			{
				if (eventInfo is GameEvent)
				{
					GameEvent gameEvent = (GameEvent)eventInfo;
					if (gameEvent.eventType == GameEvent.GameEventType.RoundOver)
					{
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
			return false;
		}
		public override void StartSkill(object eventInfo)
		{
			try
			{
				base.StartSkill(eventInfo);
				// With A = 0.2, rageCoef is 1.2 until RoundOver puts it back to 1.
				boxerController.BoxerInfo.rageCoef = 1 + skill.A;
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
		}
		
		public override void StopSkill(object eventInfo)
		{
			try
			{
				base.StopSkill(eventInfo);
				boxerController.BoxerInfo.rageCoef = 1;
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
		}
	}

	// 背水一战 - 当血量降到阈值时提升Power，血量回升到阈值以上时关闭。
	public class Skill_3 : SkillHandler
	{
		/// <summary>
		/// A separate flag from the base started field. StartEvent and StopEvent read this one, so
		/// a start is accepted only while stopped and a stop only while running, and repeated
		/// health changes below the threshold do not restart the skill.
		/// </summary>
		private bool started;
		
		public override bool StartEvent(object eventInfo)
		{
			try
			{
				if (started == false)
				{
					if (eventInfo is GameEvent)
					{
						GameEvent gameEvent = (GameEvent)eventInfo;
						// Matches on the controller's playerIndex, not this handler's playerIndex
						// field.
						if (gameEvent.eventType == GameEvent.GameEventType.PlayerHealthChange && gameEvent.playerIndex == boxerController.playerIndex)
						{
							// HealthPercent is compared directly with A: a value equal to A counts
							// as low and starts the skill, and only a value above A stops it.
							return boxerController.BoxerInfo.HealthPercent <= skill.A;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
			return false;
		}
		
		public override bool StopEvent(object eventInfo)
		{
			try
			{
				if (started)
				{
					if (eventInfo is GameEvent)
					{
						GameEvent gameEvent = (GameEvent)eventInfo;
						if (gameEvent.eventType == GameEvent.GameEventType.PlayerHealthChange && gameEvent.playerIndex == boxerController.playerIndex)
						{
							return boxerController.BoxerInfo.HealthPercent > skill.A;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
			return false;
		}
		
		public override void StartSkill(object eventInfo)
		{
			try
			{
				// The flag is set before any call that could throw, so the running state is
				// recorded even if an icon lookup fails.
				started = true;
				base.StartSkill(eventInfo);
				boxerController.BoxerInfo.powerCoef = 1 + skill.B;
				// Player 1 uses the icon01 slot and any other index uses icon02; the sprite name
				// selects this skill's image, and its background is shown with it.
				if (playerIndex == 1)
				{
					GameObjectPool.GetInstance().FindComponent<UISprite>(GameObjectPath.icon01).spriteName = "skill_03";
					GameObjectPool.GetInstance().FindComponent<UISprite>(GameObjectPath.icon01).enabled = true;
					GameObjectPool.GetInstance().FindComponent<UISprite>(GameObjectPath.icon01bg).enabled = true;
				}
				else
				{
					GameObjectPool.GetInstance().FindComponent<UISprite>(GameObjectPath.icon02).spriteName = "skill_03";
					GameObjectPool.GetInstance().FindComponent<UISprite>(GameObjectPath.icon02).enabled = true;
					GameObjectPool.GetInstance().FindComponent<UISprite>(GameObjectPath.icon02bg).enabled = true;
				}
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
		}

		public override void StopSkill(object eventInfo)
		{
			try
			{
				started = false;
				base.StopSkill(eventInfo);
				// Resets power and hides the icon; the sprite name stays until the next skill that
				// shows an icon overwrites it.
				boxerController.BoxerInfo.powerCoef = 1;
				if (playerIndex == 1)
				{
					GameObjectPool.GetInstance().FindComponent<UISprite>(GameObjectPath.icon01).enabled = false;
					GameObjectPool.GetInstance().FindComponent<UISprite>(GameObjectPath.icon01bg).enabled = false;
				}
				else
				{
					GameObjectPool.GetInstance().FindComponent<UISprite>(GameObjectPath.icon02).enabled = false;
					GameObjectPool.GetInstance().FindComponent<UISprite>(GameObjectPath.icon02bg).enabled = false;
				}
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
		}
	}

	// 五分钟硬汉 - 回合开始至回合结束提升resistance。
	public class Skill_4 : SkillHandler
	{
		public override bool StartEvent(object eventInfo)
		{
			try
			{
				if (eventInfo is GameEvent)
				{
					GameEvent gameEvent = (GameEvent)eventInfo;
					if (gameEvent.eventType == GameEvent.GameEventType.RoundStart)
					{
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
			return false;
		}
		
		public override bool StopEvent(object eventInfo)
		{
			try
			{
				if (eventInfo is GameEvent)
				{
					GameEvent gameEvent = (GameEvent)eventInfo;
					if (gameEvent.eventType == GameEvent.GameEventType.RoundOver)
					{
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
			return false;
		}
		public override void StartSkill(object eventInfo)
		{
			try
			{
				base.StartSkill(eventInfo);
				// With A = 0.5, resistanceCoef is 1.5 for the round.
				boxerController.BoxerInfo.resistanceCoef = 1 + skill.A;
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
		}
		
		public override void StopSkill(object eventInfo)
		{
			try
			{
				base.StopSkill(eventInfo);
				boxerController.BoxerInfo.resistanceCoef = 1;
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
		}
	}

	// TribeSister - 每回合开始后的若干秒内几乎不受伤害，并显示倒计时。
	public class Skill_5 : SkillHandler
	{
		public override bool StartEvent(object eventInfo)
		{
			try
			{
				if (eventInfo is GameEvent)
				{
					GameEvent gameEvent = (GameEvent)eventInfo;
					if (gameEvent.eventType == GameEvent.GameEventType.RoundStart)
					{
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
			return false;
		}
		
		/// <summary>
		/// Never claims an event; the skill ends only through the delayed call scheduled in
		/// StartSkill.
		/// </summary>
		public override bool StopEvent(object eventInfo)
		{
			return false;
		}

		public override void StartSkill(object eventInfo)
		{
			try
			{
				base.StartSkill(eventInfo);
				// A large fixed resistance multiplier for the protected window; StopSkill sets it
				// back to 1.
				boxerController.BoxerInfo.resistanceCoef = 10000;
				
				if (playerIndex == 1)
				{
					GameObjectPool.GetInstance().FindComponent<UISprite>(GameObjectPath.icon01).spriteName = "skill_05";
					GameObjectPool.GetInstance().FindComponent<UISprite>(GameObjectPath.icon01).enabled = true;
					GameObjectPool.GetInstance().FindComponent<UISprite>(GameObjectPath.icon01bg).enabled = true;
					GameObjectPool.GetInstance().FindComponent<UILabel>(GameObjectPath.icon01txt).enabled = true;
				}
				else
				{
					GameObjectPool.GetInstance().FindComponent<UISprite>(GameObjectPath.icon02).spriteName = "skill_05";
					GameObjectPool.GetInstance().FindComponent<UISprite>(GameObjectPath.icon02).enabled = true;
					GameObjectPool.GetInstance().FindComponent<UISprite>(GameObjectPath.icon02bg).enabled = true;
					GameObjectPool.GetInstance().FindComponent<UILabel>(GameObjectPath.icon02txt).enabled = true;
				}

				// Camera shake is turned off only for player 1, and StopSkill turns it back on.
				if (playerIndex == 1)
				{
					GameObjectPool.GetInstance().FindComponent<CameraController>(GameObjectPath._Game).shake = false;
				}
				// Schedules a countdown. For A = 3, the label values 0, 1, 2, 3 are queued with
				// delays 3, 2, 1, 0, so the label reads 3, 2, 1, 0 over time. i is A truncated to
				// an int, so A = 3.5 counts from 3.
				for (int i = (int)skill.A, j = 0; j <= i; j++)
				{
					// A fresh copy of j for each lambda; without it, every callback would share
					// the one loop variable and show its final value.
					int finalNumber = j;
					Handler.GetInstance().HandleDelay((messge) => {
						try
						{
							// Delayed callbacks can fire after a scene change; they do nothing
							// unless the playing scene is still loaded.
							if (Application.loadedLevelName.Equals(GameScene.BoxingPlaying))
							{
								if (playerIndex == 1)
								{
									GameObjectPool.GetInstance().FindComponent<UILabel>(GameObjectPath.icon01txt).text = finalNumber + "";
								}
								else
								{
									GameObjectPool.GetInstance().FindComponent<UILabel>(GameObjectPath.icon02txt).text = finalNumber + "";
								}
							}
						}
						catch (Exception ex)
						{
							Dev.Log.E(ex);
						}
					}, i - j);
				}
				// Uses the untruncated A, so with A = 3.5 the stop comes half a step after the
				// label shows 0.
				Handler.GetInstance().HandleDelay((messge) => {
					try
					{
						if (Application.loadedLevelName.Equals(GameScene.BoxingPlaying))
						{
							StopSkill(null);
						}
					}
					catch (Exception ex)
					{
						Dev.Log.E(ex);
					}
				}, skill.A);
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
		}

		public override void StopSkill(object eventInfo)
		{
			try
			{
				base.StopSkill(eventInfo);
				if (playerIndex == 1)
				{
					GameObjectPool.GetInstance().FindComponent<UISprite>(GameObjectPath.icon01).enabled = false;
					GameObjectPool.GetInstance().FindComponent<UISprite>(GameObjectPath.icon01bg).enabled = false;
					GameObjectPool.GetInstance().FindComponent<UILabel>(GameObjectPath.icon01txt).enabled = false;
				}
				else
				{
					GameObjectPool.GetInstance().FindComponent<UISprite>(GameObjectPath.icon02).enabled = false;
					GameObjectPool.GetInstance().FindComponent<UISprite>(GameObjectPath.icon02bg).enabled = false;
					GameObjectPool.GetInstance().FindComponent<UILabel>(GameObjectPath.icon02txt).enabled = false;
				}


				if (playerIndex == 1)
				{
					GameObjectPool.GetInstance().FindComponent<CameraController>(GameObjectPath._Game).shake = true;
				}
				boxerController.BoxerInfo.resistanceCoef = 1;
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
		}
		
		public override bool NeedUpdate()
		{
			return true;
		}
		
		public override void Update()
		{
			
		}
	}

	// 谁曰仁兄, 于弟何有 - 提升Speed。
	public class Skill_6 : SkillHandler
	{
		public override bool StartEvent(object eventInfo)
		{
			try
			{
				if (eventInfo is GameEvent)
				{
					GameEvent gameEvent = (GameEvent)eventInfo;
					if (gameEvent.eventType == GameEvent.GameEventType.RoundStart)
					{
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
			return false;
		}
		
		public override bool StopEvent(object eventInfo)
		{
			try
			{
				if (eventInfo is GameEvent)
				{
					GameEvent gameEvent = (GameEvent)eventInfo;
					if (gameEvent.eventType == GameEvent.GameEventType.RoundOver)
					{
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
			return false;
		}
		public override void StartSkill(object eventInfo)
		{
			try
			{
				base.StartSkill(eventInfo);
				// With A = 0.1, speedCoef is 1.1 for the round.
				boxerController.BoxerInfo.speedCoef = 1 + skill.A;
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
		}
		
		public override void StopSkill(object eventInfo)
		{
			try
			{
				base.StopSkill(eventInfo);
				boxerController.BoxerInfo.speedCoef = 1;
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
		}
	}


	// 记在心头 - 降低STAMINA COST
	public class Skill_7 : SkillHandler
	{
		public override bool StartEvent(object eventInfo)
		{
			try
			{
				if (eventInfo is GameEvent)
				{
					GameEvent gameEvent = (GameEvent)eventInfo;
					if (gameEvent.eventType == GameEvent.GameEventType.RoundStart)
					{
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
			return false;
		}
		
		public override bool StopEvent(object eventInfo)
		{
			try
			{
				if (eventInfo is GameEvent)
				{
					GameEvent gameEvent = (GameEvent)eventInfo;
					if (gameEvent.eventType == GameEvent.GameEventType.RoundOver)
					{
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
			return false;
		}
		public override void StartSkill(object eventInfo)
		{
			try
			{
				base.StartSkill(eventInfo);
				// Subtracts rather than adds: A = 0.2 gives staminaCostCoef 0.8 for the round.
				boxerController.BoxerInfo.staminaCostCoef = 1 - skill.A;
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
		}
		
		public override void StopSkill(object eventInfo)
		{
			try
			{
				base.StopSkill(eventInfo);
				boxerController.BoxerInfo.staminaCostCoef = 1;
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
		}
	}
	
	// Brothers - 提升RecoveryHealth
	public class Skill_8 : SkillHandler
	{
		public override bool StartEvent(object eventInfo)
		{
			try
			{
				if (eventInfo is GameEvent)
				{
					GameEvent gameEvent = (GameEvent)eventInfo;
					if (gameEvent.eventType == GameEvent.GameEventType.RoundStart)
					{
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
			return false;
		}
		
		public override bool StopEvent(object eventInfo)
		{
			try
			{
				if (eventInfo is GameEvent)
				{
					GameEvent gameEvent = (GameEvent)eventInfo;
					if (gameEvent.eventType == GameEvent.GameEventType.RoundOver)
					{
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
			return false;
		}
		public override void StartSkill(object eventInfo)
		{
			try
			{
				base.StartSkill(eventInfo);
				// Sets the value to 1 + A, replacing whatever was there, while StopSkill undoes
				// only its own change.
				boxerController.BoxerInfo.healthRecoverCoef = 1 + skill.A;
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
		}
		
		public override void StopSkill(object eventInfo)
		{
			try
			{
				base.StopSkill(eventInfo);
				// Removes A only if the value still matches 1 + A by MathHelper.Equal with the
				// 0.01 argument. With A = 0.25, 1.25 returns to 1.0; a value changed by something
				// else in the meantime is left alone.
				if (Jalrinor.Maths.MathHelper.Equal(boxerController.BoxerInfo.healthRecoverCoef, 1 + skill.A, 0.01f))
				{
					boxerController.BoxerInfo.healthRecoverCoef -= skill.A;
				}
			}
			catch (Exception ex)
			{
				Dev.Log.E(ex);
			}
		}
	}
}
