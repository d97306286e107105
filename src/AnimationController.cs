/*
 * Plays the animation named in each BoxerAnimEvent. It registers in Awake and unregisters in
 * OnDestroy, so a destroyed object gets no events.
 */
using UnityEngine;
using Jalrinor.Events;

public class AnimationController : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		EventManager.GetInstance().Register<BoxerAnimEvent>(PlayAnimation);
	}
	
	void OnDestroy()
	{
		EventManager.GetInstance().Unregister<BoxerAnimEvent>(PlayAnimation);
	}
	
	public void PlayAnimation (BoxerAnimEvent animEvent) 
	{
		Dev.Log.D("PlayAnimation:" + animEvent.strategy);
		BoxerAnimationHelper.DoAction(gameObject, animEvent.strategy);
	}
}
