/*
 * Tutorial boxer whose strategy step posts a Launch event, plays the action and records when it
 * happened.
 */
using UnityEngine;
using System;
using Jalrinor;
using Jalrinor.Excel.Json;

/// 用于控制该GameObject通过Animator动画的状态机。拳击手控制器.  
public class TutorialBoxerController : BoxerController
{
    public override void DoStrategy(BoxerController opponent, BoxerUtils.Strategy strategy)
    {
        // A disabled boxer ignores every strategy.
        if (isEnable)
        {
            try
            {                
                if (BoxerUtils.IsAttack(strategy))
                {
                    float coef = BoxerUtils.GetAttackCoef(strategy);
                    // For an attack, the strategy is also kept as the last attack.
                    lastAttackStrategy = strategy;
                }
                          
                BoxerEvent.Post(this, opponent, strategy, BoxerEvent.State.Launch);
                BoxerAnimationHelper.DoAction(gameObject, strategy);
                lastStrategy = strategy;
                lastStrategyTime = UnityEngine.Time.time;
                // lastStrategyTimes keeps the latest time for each strategy, so each strategy's
                // last use can be looked up.
                lastStrategyTimes[lastStrategy] = lastStrategyTime;
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed; a throw from DoAction leaves lastStrategy and
                // its times unchanged.
                Dev.Log.E(e.ToString());
            }
        }
    }
}
