/*
 * Alpha tween command: copies its settings onto the TweenAlpha on go, listens for the finish, then
 * starts the tween.
 */
using UnityEngine;


public class NGUIAlpha : NGUITween<TweenAlpha> {
	
	public float from;
	
	public float to;
	
	public override void Execute(UICommander uiCommander) {
		this.OnState(onState, UICommandState.Begin);
		TweenAlpha uiTween = GetTweener(go);
		uiTween.from = from;
		uiTween.to = to;
		uiTween.style = Style;
		uiTween.duration = duration;
		uiTween.delay = delay;
		uiTween.animationCurve = animationCurve;
		AddListener();
		uiTween.ResetToBeginning();
		// The generic Begin reached through TweenPosition acts on the TweenAlpha component of go.
		TweenPosition.Begin<TweenAlpha>(go, duration);
	}
}
