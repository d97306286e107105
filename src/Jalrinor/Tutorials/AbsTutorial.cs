using UnityEngine;

namespace Jalrinor.Tutorials {

	/// <summary>
	/// One step of a tutorial, added by a TutorialManager to its own GameObject. A step is done
	/// once it has ended; by default that is kept in PlayerPrefs under "T_" + its type name.
	/// </summary>
	public abstract class AbsTutorial : MonoBehaviour {

		internal TutorialManager manager;
		private bool ended;

		public virtual void OnStart() {
		}

		public virtual void OnEnd() {
		}

		public virtual bool GetDone() {
			return PlayerPrefs.GetInt("T_" + GetType().Name, 0) == 1;
		}

		public virtual void SetDone(bool done) {
			PlayerPrefs.SetInt("T_" + GetType().Name, done ? 1 : 0);
		}

		/// <summary>
		/// Ends the step once, however many times it is called; the manager then starts the next.
		/// </summary>
		public void EndTutorial() {
			if (ended) {
				return;
			}
			ended = true;
			SetDone(true);
			OnEnd();
			if (manager != null) {
				manager.OnTutorialEnd(this);
			}
		}
	}
}
