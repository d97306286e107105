using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Jalrinor.Cs;

namespace Jalrinor.Scenes {
	/// <summary>
	/// Scene changes and the parameters handed from one scene to the next. Kept across loads.
	/// </summary>
	public class SceneManager : SingletonScript<SceneManager> {

		/// <summary>
		/// The scene the loading scene should go on to; empty at app start.
		/// </summary>
		public string targetLevelName;

		private Dictionary<string, SceneParam> sceneParams = new Dictionary<string, SceneParam>();

		public void SetSceneParams(string sceneName, SceneParam param) {
			sceneParams[sceneName] = param;
		}

		public SceneParam GetSceneParams(string sceneName) {
			SceneParam param;
			sceneParams.TryGetValue(sceneName, out param);
			return param;
		}

		/// <summary>
		/// Goes to target through the loading scene, which reads targetLevelName.
		/// </summary>
		public void LoadLevelAsync(string loadingLevelName, string target, MonoBehaviour host) {
			targetLevelName = target;
			Application.LoadLevelAsync(loadingLevelName);
		}

		/// <summary>
		/// Loads levelName, reporting start, progress and end to loading; host runs the coroutine.
		/// </summary>
		public void LoadLevelAsync(string levelName, MonoBehaviour host, SceneLoading loading) {
			host.StartCoroutine(LoadLevel(levelName, loading));
		}

		private IEnumerator LoadLevel(string levelName, SceneLoading loading) {
			loading.OnStartLoading();
			AsyncOperation async = Application.LoadLevelAsync(levelName);
			while(!async.isDone) {
				loading.OnProgressLoading(async.progress);
				yield return null;
			}
			loading.OnStopLoading();
		}
	}
}
