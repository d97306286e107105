using UnityEngine;

/// <summary>
/// Shows and hides the scene's panels and popups by name (the whole hierarchy).
/// </summary>
public class UISwitcher {

	private static UISwitcher sInstance;

	public static UISwitcher GetInstance() {
		if(sInstance == null) {
			sInstance = new UISwitcher();
		}
		return sInstance;
	}

	public void Show(string name) {
		SetActive(name, true);
	}

	public void Hide(string name) {
		SetActive(name, false);
	}

	public void ShowPopup(string name) {
		SetActive(name, true);
	}

	public void HidePopup(string name) {
		SetActive(name, false);
	}

	private void SetActive(string name, bool active) {
		GameObject go = GameObjectPool.GetInstance().Find(name);
		if(go == null) {
			Debug.LogWarning("UISwitcher: no object " + name);
			return;
		}
		go.SetActiveRecursively(active);
	}
}
