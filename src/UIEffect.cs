/*
 * Persistent singleton that holds UI commands as named children. GetInstance finds or creates
 * "_UIEffect" on first use, Awake destroys any second copy, and Find returns a command by exact
 * child name.
 */
using UnityEngine;

using Jalrinor.Scenes;
using Jalrinor.Res;
using Jalrinor.GameObjects;
using Jalrinor.Components;

public class UIEffect : MonoBehaviour {
	
	private static UIEffect sInstance;
	
	public static UIEffect GetInstance() {
		if(sInstance == null) {
			GameObject go = GameObjectHelper.FindOrNew("_UIEffect");
			UIEffect uiEffect = ComponentHelper.Get<UIEffect>(go);
			sInstance = uiEffect;
			return uiEffect;
		} else {
			return sInstance;
		}
	}

	void Awake () {
		if(sInstance == null || sInstance == this) {
			sInstance = this;
		} else {
			DestroyObject(this.gameObject);
		}
		
		DontDestroyOnLoad(this.gameObject);
	}
	
	// 获取游戏对象
	public AbsUICommand Find(string name) {
		// Searches only the direct children and returns the first exact name match, or null.
		for(int ii = 0; ii < this.transform.GetChildCount(); ii ++) {
			Transform trans = this.transform.GetChild(ii);
			if(trans.name.Equals(name)) {
				return trans.GetComponent<AbsUICommand>();
			}
		}
		
		return null;
	}
}
