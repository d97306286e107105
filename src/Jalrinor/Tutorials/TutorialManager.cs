using System;
using System.Collections;
using UnityEngine;

namespace Jalrinor.Tutorials {

	/// <summary>
	/// Runs tutorial steps one after another, each as a component on this GameObject. Steps that
	/// are already done are skipped. A step is removed when it ends, and the next one starts a
	/// frame later, once whatever the ended step destroyed is gone.
	/// </summary>
	public abstract class TutorialManager : MonoBehaviour {

		private Type[] tutorials;
		private int next;

		public void StartTutorials(Type[] tutorials) {
			this.tutorials = tutorials;
			next = 0;
			StartNext();
		}

		internal void OnTutorialEnd(AbsTutorial tutorial) {
			Destroy(tutorial);
			// After the last step, which may have hidden this object, there is nothing to start.
			if (next < tutorials.Length) {
				StartCoroutine(StartNextFrame());
			}
		}

		private IEnumerator StartNextFrame() {
			yield return null;
			StartNext();
		}

		private void StartNext() {
			while (tutorials != null && next < tutorials.Length) {
				AbsTutorial tutorial = (AbsTutorial)gameObject.AddComponent(tutorials[next++]);
				if (tutorial.GetDone()) {
					Destroy(tutorial);
					continue;
				}
				tutorial.manager = this;
				tutorial.OnStart();
				return;
			}
		}
	}
}
