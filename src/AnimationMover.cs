/*
 * Turns or moves this object with iTween so that the motion lasts as long as an animation clip. It
 * can also just store a target and a rate for continuous motion.
 */
using UnityEngine;
using System.Collections;

//移动、位移动画

public class AnimationMover : MonoBehaviour 
{
	public GameObject target;
	public Vector3 positionTarget; //位移
	public Quaternion rotationTarget; //转身
	
	public float positionT; //移动
	public float degreeT; // 角速度
	
	//移动
	public void Move(GameObject target, Vector3 positionTarget, AnimationClip clip)
	{
		Hashtable ht = new Hashtable();
		ht.Add("x", positionTarget.x);
		ht.Add("y", positionTarget.y);
		ht.Add("z", positionTarget.z);
		ht.Add("time", clip.length); //动画长度
		// The tween runs on this component's own object and lasts the clip's length, so the move
		// ends together with the animation.
		iTween.MoveTo(gameObject, ht);
	}
	
	//转身
	public void Rotate(GameObject target, Quaternion rotationTarget, AnimationClip clip)
	{
		Hashtable ht = new Hashtable();
		// The rotation is handed to iTween as Euler angles in degrees.
		ht.Add("x", rotationTarget.eulerAngles.x);
		ht.Add("y", rotationTarget.eulerAngles.y);
		ht.Add("z", rotationTarget.eulerAngles.z);
		ht.Add("time", clip.length);
		iTween.RotateTo(gameObject, ht);
	}
	
	//连续移动
	public void Move(GameObject target, Vector3 positionTarget, float t)
	{
		// This only stores the target and the rate; no motion starts here.
		this.target = target;
		this.positionTarget = positionTarget;
		positionT = t;
	}
	
	//连续转身
	public void Rotate(GameObject target, Quaternion rotationTarget, float degree) 
	{
		this.target = target; 
		this.rotationTarget = rotationTarget;
		degreeT = degree;
	}
}
