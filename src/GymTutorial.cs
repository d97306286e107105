using System.Collections;
using UnityEngine;

/// <summary>
/// The first-time guide of a gym exercise, on "GymTutorial". GymInit leaves it the exercise to
/// start once the guide is dismissed, or sets done when no guide is shown.
/// </summary>
public class GymTutorial : MonoBehaviour {

	public GymExercise exercise;
	public bool done;

	void Update() {
		// The guide is closed through GymPauseGuide (a tap on it, or the back key), which hides
		// its panel; then the countdown runs and the exercise starts.
		if (done || exercise == null || GameObjectPool.GetInstance().Find("gymtutorialpanel").active) {
			return;
		}
		done = true;
		StartCoroutine(Countdown());
	}

	private IEnumerator Countdown() {
		UISprite countdown = GameObjectPool.GetInstance().FindComponent<UISprite>("countdown");
		foreach (string sprite in new string[] { "03_03", "03_02", "03_01" }) {
			countdown.spriteName = sprite;
			yield return new WaitForSeconds(1f);
		}
		countdown.enabled = false;
		exercise.Enable = true;
		exercise.StartExercise();
	}
}
