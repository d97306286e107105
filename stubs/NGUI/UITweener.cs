// Stand-in for NGUI's UITweener: the base of the Tween* family; runs over the engine's frames and calls onFinished at the end.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour {
	public enum Style {
		Once, Loop, PingPong
	}

	public Style style = Style.Once;
	public AnimationCurve animationCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
	public bool ignoreTimeScale = true;
	public float delay;
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	bool started;
	float startTime, elapsed;
	float factor;
	float direction = 1f;

	float AmountPerDelta {
		get { return (duration > 0f ? 1f / duration : 1000f) * direction; }
	}

	// Gets or adds the tween on the object and restarts it forward; keeps its style, curve and onFinished listeners.
	public static T Begin<T>(GameObject go, float duration) where T : UITweener {
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		comp.started = false;
		comp.duration = duration;
		comp.factor = 0f;
		comp.direction = 1f;
		comp.enabled = true;
		return comp;
	}

	public void ResetToBeginning() {
		started = false;
		factor = direction < 0f ? 1f : 0f;
		Sample(factor, false);
	}

	void Update() {
		float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		if (!started) {
			started = true;
			elapsed = 0f;
			startTime = delay;
		}
		elapsed += delta;
		if (elapsed < startTime) return;
		factor += AmountPerDelta * delta;

		if (style == Style.Loop) {
			if (factor > 1f) factor -= Mathf.Floor(factor);
		} else if (style == Style.PingPong) {
			if (factor > 1f) {
				factor = 1f - (factor - Mathf.Floor(factor));
				direction = -direction;
			} else if (factor < 0f) {
				factor = -factor;
				factor -= Mathf.Floor(factor);
				direction = -direction;
			}
		}

		if (style == Style.Once && (duration == 0f || factor > 1f || factor < 0f)) {
			factor = Mathf.Clamp01(factor);
			Sample(factor, true);
			enabled = false;
			// Listeners added while these run (a new tween on the same object) stay for the next end.
			List<EventDelegate> finished = onFinished;
			onFinished = new List<EventDelegate>();
			EventDelegate.Execute(finished);
			foreach (EventDelegate d in finished)
				if (!onFinished.Contains(d)) onFinished.Add(d);
		} else {
			Sample(factor, false);
		}
	}

	void Sample(float f, bool isFinished) {
		float val = Mathf.Clamp01(f);
		if (animationCurve != null) val = animationCurve.Evaluate(val);
		OnUpdate(val, isFinished);
	}

	protected abstract void OnUpdate(float factor, bool isFinished);
}
