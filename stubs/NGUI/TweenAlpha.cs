// Stand-in for NGUI's TweenAlpha: tweens the alpha of the widget on its object.
using UnityEngine;

public class TweenAlpha : UITweener {
	public float from = 1f;
	public float to = 1f;

	protected override void OnUpdate(float factor, bool isFinished) {
		UIWidget w = GetComponent<UIWidget>();
		if (w != null) w.alpha = from * (1f - factor) + to * factor;
	}
}
