/*
 * Tweens a UIStretch as multiples of the size it had at Start: from and to are scale factors, not
 * sizes.
 */
using UnityEngine;

/// <summary>
/// Tween the object's UIStretch relative to its original size.
/// </summary>

[AddComponentMenu("NGUI/Tween/Tween Stretch Relative")]
public class TweenStretchRelative : UITweener
{
	public Vector2 from;

	public Vector2 to;
	
	public UIStretch stretch;
	
	public Vector2 origRelativeSize;
	
	private Vector2 result;
	
	private Vector2 temp;
	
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
	
	void Start()
	{
		stretch = GetComponent<UIStretch>();
		// Later tweens stay relative to this size, even after the stretch has changed.
		origRelativeSize = stretch.relativeSize;
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		result = (from * (1f - factor) + to * factor);
		temp.x = result.x * origRelativeSize.x;
		temp.y = result.y * origRelativeSize.y;
		// For example, going from (1,1) to (2,1) at factor 0.5 with an original size of (0.3,0.1)
		// gives (0.45,0.1).
		offset = temp;
	}
}
