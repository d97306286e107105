// Stand-in for NGUI's TweenPosition: tweens the object's local position (the game calls only its inherited Begin<T>).
using UnityEngine;

public class TweenPosition : UITweener {
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor, bool isFinished) {
		transform.localPosition = from * (1f - factor) + to * factor;
	}
}
