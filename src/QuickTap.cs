using System;
using UnityEngine;

/// <summary>
/// A bar filled by rapid taps and drained over time. Callers set targetScore to the full score
/// and initScore to the start before StartTap; while running, targetScore is the score that taps
/// raise and time lowers (by decreaseScoreStep every decreaseTimeStep seconds), dstScore the full
/// score and currentScore the shown score, which follows targetScore.
/// </summary>
public class QuickTap : MonoBehaviour {

	public event Action onFullScore;
	public event Action onEmptyScore;

	public float targetScore;
	public float initScore;
	public float dstScore;
	public float currentScore;
	public float decreaseTimeStep = 1f;
	public float decreaseScoreStep;
	public float increaseScoreStep;
	public bool isRunning;

	public float Progress {
		get { return dstScore > 0f ? Mathf.Clamp01(currentScore / dstScore) : 0f; }
	}

	public void Init() {
		isRunning = false;
		currentScore = 0f;
		targetScore = 0f;
		initScore = 0f;
	}

	public void StartTap() {
		dstScore = targetScore;
		targetScore = initScore;
		currentScore = initScore;
		isRunning = true;
	}

	public void StopTap() {
		isRunning = false;
	}

	public void OnTap() {
		if (isRunning) {
			targetScore += increaseScoreStep;
			Check();
		}
	}

	void Update() {
		if (!isRunning) {
			return;
		}
		if (decreaseTimeStep > 0f) {
			targetScore -= decreaseScoreStep * Time.deltaTime / decreaseTimeStep;
		}
		currentScore = Mathf.Lerp(currentScore, targetScore, Mathf.Min(1f, Time.deltaTime * 10f));
		Check();
	}

	private void Check() {
		if (targetScore >= dstScore) {
			targetScore = dstScore;
			currentScore = dstScore;
			if (onFullScore != null) {
				onFullScore();
			}
		} else if (targetScore <= 0f) {
			bool wasEmpty = currentScore <= 0f;
			targetScore = 0f;
			currentScore = 0f;
			if (!wasEmpty && onEmptyScore != null) {
				onEmptyScore();
			}
		}
	}
}
