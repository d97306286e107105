/*
 * Anchor-offset tween command: it turns the UIAnchor live while the tween runs and, when the tween
 * finishes, leaves the anchor at the final offset and updating only once.
 */
using UnityEngine;

using Jalrinor.Components;

/// <summary>
/// 锚点移动
/// </summary>
public class NGUIAnchor : NGUITween<TweenAnchor> {
	
	public Vector2 from;
	
	public Vector2 to;
	
	public override void Execute(UICommander uiCommander) {
		TweenAnchor uiTween = GetTweener(go);	
		// Must follow GetTweener, since SetAnchor reads the uiTweener it assigns.
		SetAnchor(true);
		uiTween.from = from;
		uiTween.to = to;
		uiTween.style = Style;
		uiTween.duration = duration;
		uiTween.delay = delay;
		uiTween.animationCurve = animationCurve;
		AddListener();
		uiTween.ResetToBeginning();
		// Begin is reported here only after the tween is configured.
		this.OnState(onState, UICommandState.Begin);
		TweenPosition.Begin<TweenAnchor>(go, duration);
	}
	
	protected override void OnTweenFinished() {
		// 锚点计算完毕之后，改回相对位置
		SetAnchor(false);		
		base.OnTweenFinished();
	}
	
	private void SetAnchor(bool enabled) {
		UIAnchor anchor = ComponentHelper.Get<UIAnchor>(uiTweener.gameObject);
		// While tweening, runOnlyOnce is false so the anchor recomputes every frame.
		anchor.runOnlyOnce = !enabled;
		if(enabled) {
	   		anchor.enabled = enabled;
		} else {
			// 性能损耗，锚点是动态的
			anchor.relativeOffset = to;
		}
	}
}
