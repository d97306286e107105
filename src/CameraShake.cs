using UnityEngine;
using Jalrinor.Events;

/// <summary>
/// Shakes the camera it sits on for a moment after each landed punch, while enabled.
/// </summary>
public class CameraShake : MonoBehaviour {

	public float amount = 0.03f;
	public float duration = 0.2f;

	private float left;
	private Vector3 origin;

	void Awake() {
		EventManager.GetInstance().Register<CollisionTrigger.CollisionEvent>(OnCollisionEvent);
	}

	void OnDestroy() {
		EventManager.GetInstance().Unregister<CollisionTrigger.CollisionEvent>(OnCollisionEvent);
	}

	void OnDisable() {
		if (left > 0f) {
			left = 0f;
			transform.localPosition = origin;
		}
	}

	private void OnCollisionEvent(CollisionTrigger.CollisionEvent collisionEvent) {
		if (!enabled) {
			return;
		}
		if (left <= 0f) {
			origin = transform.localPosition;
		}
		left = duration;
	}

	void Update() {
		if (left <= 0f) {
			return;
		}
		left -= Time.deltaTime;
		if (left > 0f) {
			transform.localPosition = origin + new Vector3(Random.Range(-amount, amount), Random.Range(-amount, amount), 0f);
		} else {
			transform.localPosition = origin;
		}
	}
}
