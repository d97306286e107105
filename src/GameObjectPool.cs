using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Finds the current scene's objects by name, inactive ones too, and remembers them. It lives on a
/// "_GameObjectPool" object of the scene (also a coroutine host), so a new scene starts afresh.
/// </summary>
public class GameObjectPool : MonoBehaviour {

	private static GameObjectPool sInstance;

	private Dictionary<string, GameObject> pool = new Dictionary<string, GameObject>();

	public static GameObjectPool GetInstance() {
		if(sInstance == null) {
			GameObject go = GameObject.Find("_GameObjectPool");
			if(go == null) {
				go = new GameObject("_GameObjectPool");
			}
			sInstance = go.GetComponent<GameObjectPool>();
			if(sInstance == null) {
				sInstance = go.AddComponent<GameObjectPool>();
			}
		}
		return sInstance;
	}

	public void Add(GameObject go) {
		pool[go.name] = go;
	}

	/// <summary>
	/// The object with that name, or null.
	/// </summary>
	public GameObject Find(string name) {
		GameObject go;
		if(pool.TryGetValue(name, out go) && go != null && go.name == name) {
			return go;
		}
		go = null;
		foreach(Object o in Resources.FindObjectsOfTypeAll(typeof(GameObject))) {
			GameObject candidate = o as GameObject;
			if(candidate != null && candidate.name == name) {
				go = candidate;
				break;
			}
		}
		if(go != null) {
			pool[name] = go;
		} else {
			pool.Remove(name);
		}
		return go;
	}

	public T FindComponent<T>(string name) where T : Component {
		GameObject go = Find(name);
		return go == null ? null : go.GetComponent<T>();
	}
}
