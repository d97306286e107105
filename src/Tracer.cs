/*
 * Smoothly chases a pose offset from location while aiming at a smoothed point offset from target.
 * Awake caches the three transforms, so location and target must be set before it runs.
 */
using UnityEngine;

public class Tracer : MonoBehaviour
{
	public GameObject location;
	public GameObject target;

	public Vector3 positionOffset;
	public Vector3 rotationOffset;
	public Vector3 targetPositionOffset;
	private Vector3 targetPosition;

	private Transform locationTransform;
	private Transform targetTransform;
	private Transform selfTransform;

	public float t = 5.0f;

	private Vector3 lastTargetPosition;

	void Awake()
	{
		locationTransform = location.transform;
		targetTransform = target.transform;
		selfTransform = transform;
	}

	void Update()
	{
		var rotation = locationTransform.rotation * Quaternion.Euler(rotationOffset);
		// Both offsets are applied in location's local frame, and the pose eases toward them at a
		// fraction of Time.deltaTime * t per frame.
		var position = locationTransform.rotation * positionOffset + locationTransform.position;

		selfTransform.rotation = Quaternion.Lerp(selfTransform.rotation, rotation, Time.deltaTime * t);
		selfTransform.position = Vector3.Lerp(selfTransform.position, position, Time.deltaTime * t);

		// The aim point eases from its previous value, which starts at Vector3.zero, so on the
		// first frames the aim drifts from near the origin toward the target.
		targetPosition = Vector3.Lerp(lastTargetPosition, targetTransform.rotation * targetPositionOffset + targetTransform.position, Time.deltaTime * t);
		// LookAt sets the final facing on each frame and replaces the eased rotation computed
		// above.
		selfTransform.LookAt(targetPosition);
		lastTargetPosition = targetPosition;
		Dev.DrawLine(selfTransform.position, targetPosition, Color.red);
	}


}
