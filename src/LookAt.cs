/*
 * Runs in LateUpdate, after the Update calls have moved objects. It copies location's position and
 * aims at a point offset from target, with the offset rotated into the target's own frame.
 */
using UnityEngine;

public class LookAt : MonoBehaviour {

	public GameObject location;
	public GameObject target;
	public Vector3 targetPositionOffset;
	private Vector3 targetPosition;

	void LateUpdate()
	{
		targetPosition = target.transform.rotation * targetPositionOffset + target.transform.position;
		transform.position = location.transform.position;
		transform.LookAt(targetPosition);
	}
}
