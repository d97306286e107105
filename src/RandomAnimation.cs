/*
 * After each animation end, waits a random 3 to 10 seconds through Handler and then plays one of
 * five idle or relax strategies chosen at random. Starts are ignored, and Awake must run first to
 * fill the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class RandomAnimation : MonoBehaviour {
	
	
	private List<BoxerUtils.Strategy> anims;
	void Awake() {
		anims= new List<BoxerUtils.Strategy>();
		anims.Add(BoxerUtils.Strategy.idle_exciting);
		anims.Add(BoxerUtils.Strategy.idle_normal);
		anims.Add(BoxerUtils.Strategy.idle_ready);
		anims.Add(BoxerUtils.Strategy.idle_stand);
		anims.Add(BoxerUtils.Strategy.relax);
		
		
	}
	
	public void AnimationStart(BoxerUtils.Strategy  strategy) {
		
	}
	
	
	public  void AnimationEnd(BoxerUtils.Strategy strategy)	{

		Handler.GetInstance().HandleDelay(delegate (Handler.Message message) {
			
			BoxerUtils.Strategy anim = GetRandomeStrategy ();
			BoxerAnimationHelper.DoAction(gameObject, anim);
			
		}, UnityEngine.Random.Range(3.0f, 10.0f));
	}
	
	
	private BoxerUtils.Strategy GetRandomeStrategy() {
		// Integer Range excludes its upper bound, so any of the five entries, indices 0 to 4, can
		// be chosen.
		BoxerUtils.Strategy anim = anims[ UnityEngine.Random.Range(0, anims.Count)];
		return anim;
	}
}
