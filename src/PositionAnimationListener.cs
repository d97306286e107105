/*
 * Ignores animation starts; when an animation ends, it turns off the follower's FollowTarget.
 */
using UnityEngine;

public class PositionAnimationListener : MonoBehaviour
{

  public GameObject follower;

  public void AnimationStart(BoxerUtils.Strategy strategy)
	{

	}

	public void AnimationEnd(BoxerUtils.Strategy strategy)
	{
    follower.GetComponent<FollowTarget>().isEnable = false;
	}
}
