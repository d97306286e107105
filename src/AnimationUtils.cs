/*
 * Static helpers that read or set a named legacy animation state. Each returns early with a
 * neutral value when the object is null or the name is empty.
 */
using UnityEngine;

public class AnimationUtils
{
	//设置动画播放速度
	public static void SetSpeed(GameObject gameObject, string animationName, float speed)
	{
		if (gameObject == null || string.IsNullOrEmpty(animationName))
		{
			return;
		}
		
		gameObject.animation[animationName].speed = speed;
	}
	
	//当前播放时间
	public static float CurrentTime(GameObject gameObject, string animationName) 
	{
		if (gameObject == null || string.IsNullOrEmpty(animationName))
		{
			return 0;
		}
		
		// Taking the time modulo the length keeps a looping state's position within one loop.
		AnimationState ats = gameObject.animation[animationName];
			
		//当循环的时候，结果不是线性化从0-1
		return ats.time % ats.length;
	}
	
	//剩余时间
	public static float LeftTime(GameObject gameObject, string animationName) 
	{
		if (gameObject == null || string.IsNullOrEmpty(animationName))
		{
			return 0;
		}
		
		AnimationState ats = gameObject.animation[animationName];
		
		// For example, a length of 2 and a time of 5.5 give 2 - 1.5 = 0.5 s left.
		return ats.length - ats.time % ats.length;
	}
	
	//动画是否正在播放
	public static bool IsPlaying(GameObject gameObject, string animationName) 
	{
		if (gameObject == null || string.IsNullOrEmpty(animationName))
		{
			return false;
		}
		
		AnimationState ats = gameObject.animation[animationName];
		// ClampForever holds the last frame, so this branch judges by time instead. The state
		// counts as playing only while it is enabled and more than 0.03 s from the end of the
		// clip.
		if (ats.wrapMode != WrapMode.ClampForever)
		{
			return gameObject.animation.IsPlaying(animationName);
		}
		else 
		{
			float t = ats.time % ats.length;
			return ats.enabled && (t >= 0 && t < (ats.length - 0.03f));
		}
	}
}
