/*
 * Tweens a UIStretch's relativeSize by linear interpolation; without a stretch, nothing changes.
 */
using UnityEngine;

/// <summary>
/// Tween the object's UIStretch.
/// </summary>

[AddComponentMenu("NGUI/Tween/Tween Stretch")]
public class TweenStretch : UITweener
{
	public Vector2 from;

	public Vector2 to;
	
	UIStretch stretch;
	
	public Vector2 offset
	{
		get
		{
			return stretch != null ? stretch.relativeSize : Vector2.zero;
		}
		set
		{
			if (stretch != null) stretch.relativeSize = value;
		}
	}

	void Awake()
	{
		stretch = GetComponent<UIStretch>();
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		offset = (from * (1f - factor) + to * factor);
	}
}
