/*
 * Base for press and hover visual reactions; after the first enable, each later enable resets the
 * child to unpressed.
 */
using UnityEngine;

public abstract class AbsUIPressChild : MonoBehaviour {
	bool first = true ;


	void OnEnable () {
		if(first){
			first = false;
		}else {
			UIPress(gameObject , false);
		}
	}

	public abstract void UIPress(GameObject go,bool press);
	public abstract void UIHover(GameObject go,bool hover);
}
