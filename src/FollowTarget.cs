using UnityEngine;

public class FollowTarget : MonoBehaviour
{
	public GameObject target;
	public Vector3 positionOffset;
	public Vector3 rotationOffset;
	public bool isEnable = true;

	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
		if (isEnable)
		{
			// Offsets are given in the target's local frame: the position offset is turned by the
			// final rotation, so it stays fixed to the target.
			transform.position = target.transform.position;
			transform.rotation = target.transform.rotation;
			transform.rotation = target.transform.rotation * Quaternion.Euler(rotationOffset);
			//target rotation * positionOffset + target position
			transform.position = (transform.rotation * positionOffset) + target.transform.position;
		}
	}
}
