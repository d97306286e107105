using System.Collections;
using UnityEngine;

/// <summary>
/// Runs callbacks after a delay in game (scaled) time. It lives on a "_Handler" object of the
/// current scene, so calls still pending when a scene loads are dropped with it.
/// </summary>
public class Handler : MonoBehaviour {

	public class Message {
	}

	public delegate void HandlerEvent(Message message);

	private static Handler sInstance;

	public static Handler GetInstance() {
		if(sInstance == null) {
			GameObject go = GameObject.Find("_Handler");
			if(go == null) {
				go = new GameObject("_Handler");
			}
			sInstance = go.GetComponent<Handler>();
			if(sInstance == null) {
				sInstance = go.AddComponent<Handler>();
			}
		}
		return sInstance;
	}

	public void HandleDelay(HandlerEvent handlerEvent, float seconds) {
		StartCoroutine(Delay(handlerEvent, seconds));
	}

	private IEnumerator Delay(HandlerEvent handlerEvent, float seconds) {
		yield return new WaitForSeconds(seconds);
		handlerEvent(new Message());
	}
}
