using UnityEngine;

namespace Jalrinor.Cs {
	/// <summary>
	/// One component of type T for the whole run, on a "_T" object kept across scene loads.
	/// Subclasses hide Awake, so the base claims the instance in OnEnable; a copy that a reloaded
	/// scene brings along is dropped there.
	/// </summary>
	public class SingletonScript<T> : MonoBehaviour where T : MonoBehaviour {

		private static T sInstance;

		public static T GetInstance() {
			if(sInstance == null) {
				GameObject go = new GameObject("_" + typeof(T).Name);
				T t = go.AddComponent<T>();
				if(sInstance == null) {
					sInstance = t;
					DontDestroyOnLoad(go);
				}
			}
			return sInstance;
		}

		protected virtual void OnEnable() {
			if(sInstance == null) {
				sInstance = this as T;
				DontDestroyOnLoad(gameObject);
			} else if(sInstance != this) {
				enabled = false;
				Destroy(this);
			}
		}
	}
}
