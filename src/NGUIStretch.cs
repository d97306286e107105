/*
 * Stretch-size tween command: it makes the UIStretch live during the tween and afterwards leaves
 * it at the target size, recomputed only once.
 */
using UnityEngine;

using Jalrinor.Components;

public class NGUIStretch : NGUITween<TweenStretch> {
	
	public Vector2 from;
	
	public Vector2 to;
	
	public override void Execute(UICommander uiCommander) {
		this.OnState(onState, UICommandState.Begin);
		TweenStretch uiTween = GetTweener(go);	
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
		TweenPosition.Begin<TweenStretch>(go, duration);
	}
	
	protected override void OnTweenFinished() {
		// 锚点计算完毕之后，改回相对位置
		SetStretch(false);		
		base.OnTweenFinished();
	}
	
	private void SetStretch(bool enabled) {
		UIStretch stretch = ComponentHelper.Get<UIStretch>(uiTweener.gameObject);
		// While tweening, runOnlyOnce is false so the stretch updates every frame.
		stretch.runOnlyOnce = !enabled;
		if(enabled) {
	   		stretch.enabled = enabled;
		} else {
			// 性能损耗，锚点是动态的
			stretch.relativeSize = to;
		}
	}
}
