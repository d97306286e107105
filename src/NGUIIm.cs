/*
 * Instant command: it reports Begin and End at once, with no tween.
 */
using UnityEngine;


public class NGUIIm : AbsUITweenCommand {
	
	public override void Execute(UICommander uiCommander)
	{
		this.OnState(onState, UICommandState.Begin);
		this.OnState(onState, UICommandState.End);
	}
}
