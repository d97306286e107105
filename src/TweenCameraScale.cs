/*
 * Tweens zoom as the reciprocal of orthographicSize, so larger values zoom in.
 */
using UnityEngine;

/// <summary>
/// Tween the camera's orthographic size.
/// </summary>
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/Tween/Tween Camera Scale")]
public class TweenCameraScale : UITweener
{
	public Camera mCamera;

	public float to;

	public float from;

	public float offset
	{
		get
		{
			if (mCamera != null) {
				if (mCamera.orthographicSize > 0) {
					// A non-positive size reads as 0, and the setter maps values of 0 or less back
					// to size 0.
					return 1.0f / mCamera.orthographicSize;
				} else {
					return 0;
				}
			} else {
				return 0;
			}
		}
		set
		{
			if (mCamera != null) {
				if (value > 0) {
					mCamera.orthographicSize = 1f / value;
				} else {
					mCamera.orthographicSize = 0;
				}
			}
		}
	}

	void Awake()
	{
		mCamera = GetComponent<Camera>();
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		// For example, going from 1 to 0.5 at factor 0.5 gives 0.75, which is a size of about
		// 1.33.
		offset = from * (1f - factor) + to * factor;
	}
}
