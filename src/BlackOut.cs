/*
 * Runs a slow black-out UI command once its named subscriptions report done. Awake registers the
 * instance and the handler, so Start's Check can fire it.
 */
using UnityEngine;

using Jalrinor.Events;

public class BlackOut : MonoBehaviour {
	
	private static BlackOut sBlackOut;
	
	public Subscribing subscribing = new Subscribing();

	public static BlackOut GetInstance() {
		return sBlackOut;
	}
	
	// Use this for initialization
	void Awake () {
		// The most recently awakened instance wins.
		sBlackOut = this;
		subscribing.onSubscribingDone += DoBlackOut;
	}
	
	void Start() {
		subscribing.Check();
	}
	
	void DoBlackOut() {
		BoxingUIEpic.RunUICommand("black",
			"blackOutSlow", (state)=> {
			if (state == UICommandState.Begin) {
				// Activates the pooled "black" object as the command begins.
				GameObjectPool.GetInstance().Find("black").SetActiveRecursively(true);
			} else if (state == UICommandState.End) {
			}
		});
	}
	
	public void Subscribe(string name) {
		subscribing.Subscribe(name);
	}
}
