/*
 * Color tween command: copies colors, curve and timing onto the TweenColor on go, then starts it.
 */
using System.Runtime.CompilerServices;
using UnityEngine;


public class NGUIColor : NGUITween<TweenColor> {
	
	public Color from;
	
	public Color to;

	public override void Execute(UICommander uiCommander)
	{
		this.OnState(onState, UICommandState.Begin);
		TweenColor uiTween = GetTweener(go);
		uiTween.from = from;
		uiTween.to = to;
		uiTween.animationCurve = animationCurve;
		uiTween.style = Style;
		uiTween.duration = duration;
		uiTween.delay = delay;
		AddListener();
		uiTween.ResetToBeginning();
		TweenPosition.Begin<TweenColor>(go, duration);
	}
}
