/*
 * Camera zoom tween command: copies from, to and timing onto the camera's TweenCameraScale, then
 * starts it.
 */
using UnityEngine;


public class NGUICameraScale : NGUITween<TweenCameraScale> {
	
	public float from;
	
	public float to;
	
	public override void Execute(UICommander uiCommander) {
		this.OnState(onState, UICommandState.Begin);
		TweenCameraScale uiTween = GetTweener(go);
		uiTween.from = from;
		uiTween.to = to;
		uiTween.style = Style;
		uiTween.duration = duration;
		uiTween.delay = delay;
		uiTween.animationCurve = animationCurve;
		AddListener();
		uiTween.ResetToBeginning();
		TweenPosition.Begin<TweenCameraScale>(go, duration);
	}
}
