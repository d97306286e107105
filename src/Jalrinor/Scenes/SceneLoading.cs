using UnityEngine;

namespace Jalrinor.Scenes {
	/// <summary>
	/// The loading scene's controller: it picks the scene to load (defaultLoading when no target
	/// was given) and shows the progress the SceneManager reports.
	/// </summary>
	public class SceneLoading : MonoBehaviour {

		public string defaultLoading;

		public virtual void Awake() {
			if(!LoadingHandled()) {
				SceneManager sm = SceneManager.GetInstance();
				string target = string.IsNullOrEmpty(sm.targetLevelName) ? defaultLoading : sm.targetLevelName;
				sm.LoadLevelAsync(target, this, this);
			}
		}

		/// <summary>
		/// True when the subclass started a load itself.
		/// </summary>
		public virtual bool LoadingHandled() {
			return false;
		}

		public virtual void OnStartLoading() {
		}

		public virtual void OnProgressLoading(float progress) {
		}

		public virtual void OnStopLoading() {
		}
	}
}
