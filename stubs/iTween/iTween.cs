// Stand-in for the iTween tweening plug-in: MoveTo/RotateTo ease the object's position or rotation (Hashtable keys
// "x", "y", "z", "time") linearly to the target over the engine's frames.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	private bool rotate;
	private Vector3 from;
	private Vector3 to;
	private float duration;
	private float elapsed;

	public static void MoveTo(GameObject target, Hashtable args) {
		Begin(target, args, false, target.transform.position);
	}

	public static void RotateTo(GameObject target, Hashtable args) {
		Begin(target, args, true, target.transform.eulerAngles);
	}

	private static void Begin(GameObject target, Hashtable args, bool rotate, Vector3 from) {
		iTween tween = target.AddComponent<iTween>();
		tween.rotate = rotate;
		tween.from = from;
		tween.to = new Vector3(Get(args, "x", from.x), Get(args, "y", from.y), Get(args, "z", from.z));
		tween.duration = Get(args, "time", 1f);
	}

	private static float Get(Hashtable args, string key, float fallback) {
		return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : fallback;
	}

	private void Update() {
		elapsed += Time.deltaTime;
		float t = duration > 0f ? Mathf.Clamp01(elapsed / duration) : 1f;
		Vector3 value = Vector3.Lerp(from, to, t);
		if(rotate) {
			transform.eulerAngles = value;
		} else {
			transform.position = value;
		}
		if(t >= 1f) {
			Destroy(this);
		}
	}
}
