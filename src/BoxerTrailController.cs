/*
 * Starts both weapon trails, each only when assigned, whenever a boxer animation event marks a
 * start, and ignores end events. The handler is registered in Start and removed in OnDestroy, so a
 * destroyed component is not called.
 */
using UnityEngine;
using Jalrinor.Events;

public class BoxerTrailController : MonoBehaviour {

	public GameObject boxer;

	public WeaponTrail leftTrail;
	public WeaponTrail rightTrail;

	// Use this for initialization
	void Start () {		
		EventManager.GetInstance().Register<BoxerAnimationListener.BoxerAnimationEvent>(OnBoxerAnim);
	}

	void OnDestroy()
	{
		EventManager.GetInstance().Unregister<BoxerAnimationListener.BoxerAnimationEvent>(OnBoxerAnim);
	}

	private void OnBoxerAnim(BoxerAnimationListener.BoxerAnimationEvent animEvent)
	{
		if (animEvent.start)
		{
			if (leftTrail)
			{
				leftTrail.StartTrail(0.3f, 0.1f);
			}

			if (rightTrail)
			{
				rightTrail.StartTrail(0.3f, 0.1f);
			}
		}
		else
		{
		}
	}
}
