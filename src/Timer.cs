using System;
using UnityEngine;

/// <summary>
/// A countdown on its own GameObject, in scaled time. totalTime is the time run so far and
/// targetTime the length; onTimeUp fires when they meet.
/// </summary>
public class Timer : MonoBehaviour {

	public event Action onTimeUp;

	public float targetTime;
	public float totalTime;
	public bool isRunning;
	private bool paused;

	/// <summary>
	/// The timer on the GameObject of this name, made when there is none; it goes with the scene.
	/// </summary>
	public static Timer GetInstance(string name) {
		Timer timer = GameObjectPool.GetInstance().FindComponent<Timer>(name);
		if (timer == null) {
			GameObject go = GameObjectPool.GetInstance().Find(name);
			if (go == null) {
				go = new GameObject(name);
				GameObjectPool.GetInstance().Add(go);
			}
			timer = go.AddComponent<Timer>();
		}
		return timer;
	}

	public void StartTimer(float targetTime) {
		this.targetTime = targetTime;
		totalTime = 0f;
		paused = false;
		isRunning = true;
	}

	public void Stop() {
		paused = false;
		isRunning = false;
	}

	public void Pause() {
		if (isRunning) {
			isRunning = false;
			paused = true;
		}
	}

	public void Continue() {
		if (paused) {
			paused = false;
			isRunning = true;
		}
	}

	public void Toggle() {
		if (isRunning) {
			Pause();
		} else {
			Continue();
		}
	}

	void Update() {
		if (!isRunning) {
			return;
		}
		totalTime += Time.deltaTime;
		if (totalTime >= targetTime) {
			totalTime = targetTime;
			isRunning = false;
			if (onTimeUp != null) {
				onTimeUp();
			}
		}
	}
}
