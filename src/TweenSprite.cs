/*
 * Swaps a sprite's name at the tween's midpoint instead of blending.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

[AddComponentMenu("NGUI/Tween/Tween Sprite")]
public class TweenSprite : UITweener
{
	public UISprite target;
	
	public string to;
	
	public string from;
		
	override protected void OnUpdate(float factor, bool isFinished)
	{
		// A finished tween always shows to; before that, factor below 0.5 shows from.
		if(isFinished) {
			target.spriteName = to;
		} else {
			if(factor < 0.5f) {
				target.spriteName = from;
			} else {
				target.spriteName = to;
			}
		}
	}
}
