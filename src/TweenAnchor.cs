/*
 * Tweens a UIAnchor's relativeOffset by linear interpolation; without an anchor, the setter does
 * nothing and the getter returns zero.
 */
using UnityEngine;

/// <summary>
/// Tween the object's Anchor position.
/// </summary>

[AddComponentMenu("NGUI/Tween/Tween Anchor")]
public class TweenAnchor : UITweener
{
	public Vector2 from;

	public Vector2 to;
	
	UIAnchor anchor;
	
	public Vector2 offset
	{
		get
		{
			return anchor != null ? anchor.relativeOffset : Vector2.zero;
		}
		set
		{
			if (anchor != null) anchor.relativeOffset = value;
		}
	}

	void Awake()
	{
		anchor = GetComponent<UIAnchor>();
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		offset = (from * (1f - factor) + to * factor);
	}
}
