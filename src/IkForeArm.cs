/*
 * Re-aims a forearm and hand at a target after animation each frame, blended with the animated
 * pose by transition. Start creates three helper objects and takes foreArmLength from the pose at
 * that moment, so target, foreArm and hand must be set before it runs. UpdateRotation moves this
 * object to the forearm, parks foreArm and hand under helpers, turns the helper toward the aim
 * point, then restores the original parents. Because assigning Transform.parent keeps world pose,
 * the new rotation survives.
 */
using UnityEngine;

public class IkForeArm : MonoBehaviour
{
	public GameObject target;
	private GameObject tempTarget;
	public GameObject foreArm;
	public GameObject hand;
	private GameObject tempForeArm;
	private GameObject tempHand;
	private float foreArmLength;
	public bool isEnable = true;
	public float transition = 1;
	
	void Start () 
	{
		tempForeArm = new GameObject ("tempForeArm");
		tempHand = new GameObject ("tempHand");
		tempTarget = new GameObject ("tempTarget");
		tempTarget.transform.parent = target.transform.parent;
		foreArmLength = Vector3.Distance (foreArm.transform.position, hand.transform.position);
	}
	
	void LateUpdate () 
	{
        if (isEnable) {
            UpdateRotation();
        }
	}

	void UpdateRotation ()
	{
		//获取父节点
		Transform foreArmParent = foreArm.transform.parent;
		Transform handParent = hand.transform.parent;
		//获取原始旋转值
		Quaternion oldForearmRotation = foreArm.transform.rotation;
		Quaternion oldHandRotation = hand.transform.rotation;
		
		// A target nearer than the forearm length is pushed 0.5 units further from the forearm
		// along whichever of its right or forward axes carries more of the offset; projections of
		// 0.3 on right and 0.1 on forward push it along right.
		if (Vector3.Distance (foreArm.transform.position, target.transform.position) < foreArmLength) {
			tempTarget.transform.position = target.transform.position;
			tempTarget.transform.rotation = target.transform.rotation;
			tempTarget.transform.parent = target.transform.parent;
			
			Vector3 tempPosition = target.transform.position;
			Vector3 rightDirection = Vector3.Project (target.transform.position - foreArm.transform.position, target.transform.right);
			Vector3 forwardDirection = Vector3.Project (target.transform.position - foreArm.transform.position, target.transform.forward);
			if (rightDirection.magnitude > forwardDirection.magnitude) {
				tempPosition += rightDirection.normalized * 0.5f;
			} else {
				tempPosition += forwardDirection.normalized * 0.5f;
			}
			
			tempTarget.transform.position = tempPosition;
		} else {
			tempTarget.transform.position = target.transform.position;
			tempTarget.transform.rotation = target.transform.rotation;
			tempTarget.transform.parent = target.transform.parent;
		}
		
		transform.position = foreArm.transform.position;
		transform.LookAt (tempTarget.transform.position, tempTarget.transform.position - transform.position);
		
		tempForeArm.transform.position = foreArm.transform.position;
		tempForeArm.transform.LookAt (hand.transform.position, transform.root.up);
		tempForeArm.transform.parent = transform;
		foreArm.transform.parent = tempForeArm.transform;
		
		tempHand.transform.position = hand.transform.position;
		tempHand.transform.parent = tempForeArm.transform;
		hand.transform.parent = tempHand.transform;
		
		tempForeArm.transform.LookAt (tempTarget.transform.position, transform.root.up);
		
		//恢复父节点
		foreArm.transform.parent = foreArmParent;
		hand.transform.parent = handParent;
		
		// Clamped to 0..1: 0 keeps the animated rotations, 1 applies the full aim, and 0.5 goes
		// halfway.
		transition = Mathf.Clamp01 (transition);
		foreArm.transform.rotation = Quaternion.Slerp (oldForearmRotation, foreArm.transform.rotation, transition);
		hand.transform.rotation = Quaternion.Slerp (oldHandRotation, hand.transform.rotation, transition);
	}
}
