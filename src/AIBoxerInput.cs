/*
 * Holds the data a behavior tree reads to choose an AI boxer's next action. This covers
 * probability weights, taken from the boxer's stats or from fixed defaults, and the timing of the
 * opponent's latest move. AIBoxerController fills currentStrategy, currentTime and handled. The
 * query methods compare stored times with Time.time against the 0.3 s and 1.2 s windows.
 */
using UnityEngine;
using Jalrinor.Ai.BehaviorTree;

/**
 * AI 输入
 * 
 */
public class AIBoxerInput : IInput
{
	//Boxer
	public BoxerController boxerController;

	//Event 处理
	public bool handled = false;

	//防守、躲闪概率
	public float blockOrDodge
	{
		get
		{
			// When no boxer info is loaded this falls back to 0.7; otherwise it uses the boxer's
			// DEF_AI.
			return boxerController.BoxerInfo == null ? 0.7f : boxerController.BoxerInfo.boxer.DEF_AI;
		}
	}

	//攻击概率
	public float strike
	{
		get
		{
			return boxerController.BoxerInfo == null ? 0.7f : boxerController.BoxerInfo.boxer.ATK_AI;
		}
	}

	//等待、移动概率
	public float waitingOrMove
	{
		get
		{
			return 1 - blockOrDodge;
		}
	}

	//移动概率
	public float move
	{
		get
		{
			// With the default waiting of 0.8 this gives 0.2.
			return 1 - waiting;
		}
	}

	//玩家正在攻击
	public BoxerUtils.Strategy currentStrategy; //玩家出招
	public BoxerUtils.Strategy lastStrategy; //玩家出招
	public float lastTime;
	public float currentTime;

	//0.3s:可以拦截
	public float newTime = 0.3f;

	//最近一次出招超过1.2秒
	public float longTime = 1.2f;

	//免死牌BLOCK概率
	public float block = 0.20f;

	//Block 等 Waitting概率 
	public float waiting = 0.8f;

	//能否躲闪
	public bool CanDodge()
	{
		return boxerController.Opponent.canDodge;
	}

	//玩家是否连续使用相同的招数
	public bool IsSameStrategy(BoxerUtils.Strategy strategy)
	{
		bool ret = false;
		object t = boxerController.lastStrategyTimes[strategy]; 
		if (t == null)
		{
			ret = false;
		}
		else
		{
			// A null entry means no time is recorded for that move. Otherwise the move counts as
			// repeated if it was used less than 0.3 s ago, so a move used at 10.0 and checked at
			// 10.2 returns true.
			ret = (Time.time - (float)t) < newTime;
		}
		return ret;
	}
	
	//玩家出招
	public bool IsNewStrategy()
	{
		bool ret = false;
		
		float currentTime = Time.time;
		
		if (currentTime - this.currentTime < newTime)
		{
			ret = true;
		}
		return ret;
	}
	
	//玩家长时间没有出招
	public bool IsLastLong()
	{
		bool ret = false;

		float currentTime = Time.time;
		
		if (currentTime - lastTime >= longTime)
		{
			ret = true;

			// A long pause also clears handled, so the tree can react again.
			handled = false;

		}
		return ret;
	}
	
	//精力是否足够
	public bool IsStaminaEnough()
	{		
		// The left hook is the reference cost, and either stamina check passing is enough.
		return boxerController.IsStaminaEnough(BoxerUtils.Strategy.attack_hook_left) || boxerController.IsStaminaLowEnough(BoxerUtils.Strategy.attack_hook_left);
	}

	public bool IsAnimationFar()
	{
		return boxerController.animationFar;
	}

	//是否距离足够始用
	public bool IsDistanceOk()
	{
		bool ret = true;
		BoxerDistance distance = BoxerDistance.GetInstance();
		if (distance != null)
		{
			// Without a distance instance, the distance is treated as acceptable.
			ret = distance.IsDistanceOk();
		}
		return ret;
	}
}
