/*
 * Retires the GymPauseGuide character from BoxingUIEpic when this object is tapped.
 */
using UnityEngine;

public class GymGuideTap : MonoBehaviour
{
	void OnTap(TapGesture gesture)
	{
		BoxingUIEpic.GetInstance ().Retire (BoxingUIEpic.CharacterName.GymPauseGuide);
	}
}
