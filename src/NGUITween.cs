/*
 * Shared base for the tween commands: it finds the tweener component of type T on a target, maps
 * the command's style to NGUI's, and reports End when the tween finishes. GetTweener stores the
 * component in uiTweener, so it must run before AddListener and any code that reads uiTweener.
 */
using UnityEngine;


public abstract class NGUITween<T> : AbsUITweenCommand where T : UITweener {
	
	public float delay;
	
	// runtime relative obj...
	protected UITweener uiTweener;
	
	public AnimationCurve animationCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
	
	// overridable...
	protected virtual float Duration {
		get {
			return duration;
		}
	}
	
	protected virtual UITweener.Style Style {
		get {
			// Unknown styles fall back to Once.
			switch(style) {
				case TweenStyle.Once: {
					return UITweener.Style.Once;
				}
				case TweenStyle.Loop: {
					return UITweener.Style.Loop;
				}
				case TweenStyle.PingPong: {
					return UITweener.Style.PingPong;
				}
				default: {
					return UITweener.Style.Once;
				}
			}
		}
	}
	
	// methods
	protected T GetTweener(GameObject go) {
		uiTweener = Jalrinor.Components.ComponentHelper.Get<T>(go);
		return uiTweener as T;
	}
	
	protected void AddListener() {
		if(uiTweener != null) {
			// With oneShot true, NGUI removes this callback after it fires once.
			EventDelegate.Add(uiTweener.onFinished, OnTweenFinished, true);
		}
	}
	
	// by gc
	protected void RemoveListener() {
		if(uiTweener != null) {
		}
	}
	
	/// <summary>
	/// Reports End, then tells the shared UICommander that this command has finished.
	/// </summary>
	protected virtual void OnTweenFinished() {
		RemoveListener();
		this.OnState(onState, UICommandState.End);
		this.OnExecuteEnd(UICommander.GetInstance());
	}
}
