/*
 * Cross-fades two sprite groups: each frame, the interpolated alpha goes to alpha1 and its
 * complement goes to alpha2.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tween the object's alpha.
/// </summary>

[AddComponentMenu("NGUI/Tween/Tween Alphas")]
public class TweenAlphas : UITweener
{
	public List<UISprite> alpha1;
	
	public List<UISprite> alpha2;

	public float from = 1f;
	
	public float dur = 0.9f;

	public float to;

	public float alpha;
	
	public float offset
	{
		get
		{
			return alpha;
		}
		set
		{
			alpha = value;
			// For example, offset 0.75 gives alpha1 sprites 0.75 and alpha2 sprites 0.25.
			for (int ii = 0; ii < alpha1.Count; ++ii) {
				alpha1[ii].alpha = alpha;
			}
			for (int ii = 0; ii < alpha2.Count; ++ii) {
				alpha2[ii].alpha = 1f - alpha;
			}
		}
	}

	void Awake()
	{
		// Forces ping-pong and takes the duration from dur, overriding the inspector values.
		style = Style.PingPong;
		duration = dur;
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		offset = from * (1f - factor) + to * factor;
	}

}
