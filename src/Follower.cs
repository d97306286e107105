/*
 * Eases this object toward a target's position and rotation on each frame by the fraction
 * Time.deltaTime * t of the remaining gap. With t at 2 and 60 frames a second, that is about 3%
 * per frame.
 */
using UnityEngine;

public class Follower : MonoBehaviour {

	public GameObject target;

	public Vector3 eulerAngles;

	public float t = 2.0f;

	public GameObject Target
	{
		get{return target;}
		// Stores the target's Euler angles, shifting each axis by 360 to keep it within 180
		// degrees of this object's own angle. For example, target y 350 against own y 10 differs
		// by 340, so y is stored as -10.
		set{target = value;eulerAngles = target.transform.eulerAngles;if(eulerAngles.x - transform.eulerAngles.x > 180){eulerAngles.x -= 360;}else if(eulerAngles.x - transform.eulerAngles.x < -180){eulerAngles.x += 360;}if(eulerAngles.y - transform.eulerAngles.y > 180){eulerAngles.y -= 360;}else if(eulerAngles.y - transform.eulerAngles.y < -180){eulerAngles.y += 360;}if(eulerAngles.z - transform.eulerAngles.z > 180){eulerAngles.z -= 360;}else if(eulerAngles.z - transform.eulerAngles.z < -180){eulerAngles.z += 360;}}
	}

	void Update()
	{
		// With no target set, the object stays where it is.
		if(target != null)
		{
			transform.position = Vector3.Lerp(transform.position,target.transform.position,Time.deltaTime * t);
			transform.rotation = Quaternion.Lerp(transform.rotation,target.transform.rotation,Time.deltaTime*t); 
		}
	}

}
