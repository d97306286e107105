// Stand-in for the WeaponTrail swoosh effect: nothing is drawn, so starting a trail does nothing.
using UnityEngine;

public class WeaponTrail : MonoBehaviour {
	public void StartTrail(float timeToTweenTo, float fadeInTime) {
	}
}
