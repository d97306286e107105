/*
 * Relative stretch tween command: from and to scale the stretch's original size, and on finish the
 * UIStretch is pinned to to times that size.
 */
using UnityEngine;

using Jalrinor.Components;

public class NGUIStretchRelative : NGUITween<TweenStretchRelative> {
	
	public Vector2 from;
	
	public Vector2 to;
	
	public override void Execute(UICommander uiCommander) {
		this.OnState(onState, UICommandState.Begin);
		TweenStretchRelative uiTween = GetTweener(go);	
		// Must follow GetTweener, because SetStretch reads uiTweener.
		SetStretch(true);
		uiTween.from = from;
		uiTween.to = to;
		uiTween.style = Style;
		uiTween.duration = duration;
		uiTween.delay = delay;
		uiTween.animationCurve = animationCurve;
		AddListener();
		uiTween.ResetToBeginning();
		TweenPosition.Begin<TweenStretchRelative>(go, duration);
	}
	
	protected override void OnTweenFinished() {
		// 锚点计算完毕之后，改回相对位置
		SetStretch(false);		
		base.OnTweenFinished();
	}
	
	private void SetStretch(bool enabled) {
		UIStretch stretch = ComponentHelper.Get<UIStretch>(uiTweener.gameObject);
		stretch.runOnlyOnce = !enabled;
		if(enabled) {
	   		stretch.enabled = enabled;
		} else {
			// Matches the tweener's final frame: to (0.5, 1) with original size (0.4, 0.2) gives
			// (0.2, 0.2).
			Vector2 temp;
			TweenStretchRelative stretchTweener = GetTweener(go);
			temp.x = to.x * stretchTweener.origRelativeSize.x;
			temp.y = to.y * stretchTweener.origRelativeSize.y;
			// 性能损耗，锚点是动态的
			stretch.relativeSize = temp;
		}
	}
}
