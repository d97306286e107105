using UnityEngine;

/// <summary>
/// ui加载动画圆点
/// </summary>
public class UILoadingCircle : MonoBehaviour {
	
	/// <summary>
	/// The euler speed.
	/// </summary>
	public Vector3 eulerSpeed;

	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () {
        // Rotation is scaled by frame time, so eulerSpeed is in degrees per second.
        transform.eulerAngles += eulerSpeed * Time.deltaTime;
	}
}
