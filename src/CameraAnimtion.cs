using UnityEngine;

/// <summary>
/// Plays the fight camera's scripted shots (its Animation clips). Null until its Awake has run.
/// </summary>
public class CameraAnimtion : MonoBehaviour {

	private static CameraAnimtion sInstance;

	public static CameraAnimtion GetInstance() {
		return sInstance;
	}

	void Awake() {
		sInstance = this;
	}

	void OnDestroy() {
		if (sInstance == this) {
			sInstance = null;
		}
	}

	public void StartCameraAnim(string clip) {
		animation.Play(clip);
	}
}
