/*
 * Fans out press and hover events from this object's UIEventListener to AbsUIPressChild
 * components, so one button can drive several visual reactions. If childs is empty in Awake, the
 * components are gathered from this object and its children.
 */
using UnityEngine;

public class UIPressParent : MonoBehaviour {


	bool first = true ;
	public AbsUIPressChild[] childs ;

	void Awake () {
		UIEventListener.Get(gameObject).onPress += this.ButtonPress;
		UIEventListener.Get(gameObject).onHover += this.ButtonHover;
		if(childs == null || childs.Length == 0){
			childs = gameObject.GetComponentsInChildren<AbsUIPressChild>() ;
		}
	}

	/// <summary>
	/// Each enable after the first sends a release to every child.
	/// </summary>
	void OnEnable () {
		if(first){
			first = false;
		}else {
			ButtonPress(gameObject , false);
		}
	}
	
	void ButtonPress(GameObject go,bool press){
		for (int i = 0; i < childs.Length; i++){
			var c = childs[i];
			c.UIPress(go , press);
		}
	}
	
	void ButtonHover(GameObject go,bool hover){
		for (int i = 0; i < childs.Length; i++){
			var c = childs[i];
			c.UIHover(go , hover);
		}
	}
}
