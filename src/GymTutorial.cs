using UnityEngine;

/// <summary>
/// The first-time guide of a gym exercise, on "GymTutorial". GymInit leaves it the exercise to
/// start once the guide is dismissed, or sets done when no guide is shown.
/// </summary>
public class GymTutorial : MonoBehaviour {

	public GymExercise exercise;
	public bool done;
}
