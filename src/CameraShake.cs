using UnityEngine;

/// <summary>
/// Shakes the camera it sits on for a moment after each landed punch (BeingAttacked), while enabled.
/// </summary>
public class CameraShake : MonoBehaviour {

	public float amount = 0.03f;
	public float duration = 0.2f;

	private float left;
	private Vector3 origin;

	void OnDisable() {
		if (left > 0f) {
			left = 0f;
			transform.localPosition = origin;
		}
	}

	public void Shake() {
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
