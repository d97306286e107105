/*
 * Moves the camera by an offset measured in box-collider sizes, negated, and keeps the camera's z.
 */
using UnityEngine;

/// <summary>
/// Tween the object's position.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/Tween/Tween Camera Position")]
public class TweenCameraPosition : UITweener
{
	public Camera mCamera;

	public BoxCollider mBoxCollider;

	public Vector3 to;

	public Vector3 from;

	public Vector3 offset
	{
		get
		{
			if (mCamera != null) {
				return new Vector3(-mCamera.transform.localPosition.x / mBoxCollider.size.x, -mCamera.transform.localPosition.y / mBoxCollider.size.y, mCamera.transform.localPosition.z);
			} else {
				return Vector3.zero;
			}
		}
		set
		{
			if (mCamera != null) {
				// For example, offset x 0.5 with collider size x 4 puts localPosition.x at -2;
				// value.z is ignored.
				mCamera.transform.localPosition = new Vector3(-value.x * mBoxCollider.size.x, -value.y * mBoxCollider.size.y, mCamera.transform.localPosition.z);
			}
		}
	}

	void Awake()
	{
		mCamera = GetComponent<Camera>();
		mBoxCollider = GetComponent<BoxCollider>();
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		offset = from * (1f - factor) + to * factor;
	}
}
