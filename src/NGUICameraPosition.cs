/*
 * Camera position tween command: copies from, to and timing onto the camera's TweenCameraPosition,
 * then starts it.
 */
using UnityEngine;


public class NGUICameraPosition : NGUITween<TweenCameraPosition> {
	
	public Vector3 from;
	
	public Vector3 to;
	
	public override void Execute(UICommander uiCommander) {
		this.OnState(onState, UICommandState.Begin);
		TweenCameraPosition uiTween = GetTweener(go);	
		uiTween.from = from;
		uiTween.to = to;
		uiTween.style = Style;
		uiTween.duration = duration;
		uiTween.delay = delay;
		uiTween.animationCurve = animationCurve;
		AddListener();
		uiTween.ResetToBeginning();
		TweenPosition.Begin<TweenCameraPosition>(go, duration);
	}
}
