/*
 * Plays boxer animations by strategy. The enum member's name is used as the animation name, and
 * the cross-fade length depends on the kind of strategy.
 */
using System;
using UnityEngine;

public class BoxerAnimationHelper
{
	//动画转化时间
	public static float FADE_LENGTH_ATTACK = 0.3f;
	public static float FADE_LENGTH_NORMAL = 0.3f;
	public static float FADE_LENGTH_REVOKE = 0.3f;
	
	//停止当前动画
	public static void StopAction(GameObject gameObject)
	{
		gameObject.animation.Stop();
	}
	
	//执行动画
	public static void DoAction(GameObject gameObject, BoxerUtils.Strategy strategy)
	{
		// The checks run in this order, so a strategy matching several kinds takes the first
		// match. Attack fades in 0.3 s, gym in 0 s, dodge in 0.3 s, block in 0.08 s, rage in 0.3
		// s, and all others in 0.3 s.
		if (BoxerUtils.IsAttack(strategy)) {
			DoAction(gameObject, strategy, FADE_LENGTH_ATTACK);
		} else if (BoxerUtils.IsGym(strategy)) {//体验
			// The gym, dodge and block branches call CrossFade directly, without the exception
			// logging of the three-argument overload.
			gameObject.animation.CrossFade(strategy.ToString("f"), 0.0f);
		} else if (BoxerUtils.IsDodge(strategy)) {
			gameObject.animation.CrossFade(strategy.ToString("f"), 0.3f);
		} else if (BoxerUtils.IsBlock(strategy)) {
			gameObject.animation.CrossFade(strategy.ToString("f"), 0.08f);
		} else if (BoxerUtils.IsRage(strategy)) {
			DoAction(gameObject, strategy, 0.3f);
		} else {
			DoAction(gameObject, strategy, FADE_LENGTH_NORMAL);
		}
	}
	
	//播放动画
	public static void PlayAction(GameObject gameObject, BoxerUtils.Strategy strategy)
	{
		gameObject.animation.Play(strategy.ToString("f"));
	}
		
	//收回动画
	public static void DoActionRevoke(GameObject gameObject, BoxerUtils.Strategy strategy)
	{
		DoAction(gameObject, strategy, FADE_LENGTH_REVOKE);
	}
	
	public static void DoAction(GameObject gameObject, BoxerUtils.Strategy strategy, float fadeLength)
	{
		try 
		{
			// Exceptions from the cross-fade are logged and not rethrown.
			gameObject.animation.CrossFade(strategy.ToString("f"), fadeLength);
		}
		catch(Exception e)
		{
			Dev.Log.E(e);
		}
	}
	
	public static AnimationClip GetClip(GameObject gameObject, BoxerUtils.Strategy strategy)
	{
		return gameObject.animation.GetClip(strategy.ToString("f"));
	}
	
	public static float GetClipLength(GameObject gameObject, BoxerUtils.Strategy strategy)
	{
		// The clip is looked up by the strategy's name.
		return GetClip(gameObject, strategy).length;
	}
}
