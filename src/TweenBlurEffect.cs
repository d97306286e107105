/*
 * Tweens the iterations and spread of a BlurEffect on the same object.
 */
using UnityEngine;

/// <summary>
/// Tween the object's blur effect.
/// </summary>

[AddComponentMenu("NGUI/Tween/Tween Blur Effect")]
public class TweenBlurEffect : UITweener
{
	/// <summary>
	/// Write-only properties; with no BlurEffect present, they do nothing.
	/// </summary>
	public int iterations { set { if (blurEffect != null) blurEffect.iterations = value; } }
	public float blurSpread { set { if (blurEffect != null) blurEffect.blurSpread = value; } }
	
	public int fromIterations;
	public int toIterations;
	public float fromBlurSpread;
	public float toBlurSpread;

	BlurEffect blurEffect;

	void Awake()
	{
		blurEffect = GetComponent<BlurEffect>();
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		// The cast truncates: from 1 to 4 at factor 0.5 gives 2.5, so 2.
		iterations = (int)(fromIterations * (1f - factor) + toIterations * factor);
		blurSpread = fromBlurSpread * (1f - factor) + toBlurSpread * factor;
	}
}
