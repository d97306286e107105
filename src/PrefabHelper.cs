using UnityEngine;
using Jalrinor.Scenes;
using Jalrinor.GameObjects;
using Jalrinor.Res;

/// <summary>
/// Puts the prefabs that a scene's params list (LoadPrefab) into the scene.
/// </summary>
public class PrefabHelper {

	public static void LoadPrefab(SceneManager sceneManager, string sceneName) {
		LoadPrefab load = sceneManager.GetSceneParams(sceneName) as LoadPrefab;
		if(load == null) {
			return;
		}
		foreach(PrefabInfo info in load.GetPrefabsToLoad()) {
			GameObject go = ResManager.Instantiate<GameObject>(info.path);
			go.name = info.name;
			if(!string.IsNullOrEmpty(info.parentName)) {
				go.transform.parent = GameObjectHelper.FindOrNew(info.parentName).transform;
			}
		}
	}
}
