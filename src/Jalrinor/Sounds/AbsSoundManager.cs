using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Jalrinor.Sounds {
	/// <summary>
	/// Music and sound effects by clip name. There is no audio output; it keeps what is playing.
	/// </summary>
	public abstract class AbsSoundManager : MonoBehaviour {

		private string music;

		private List<string> effects = new List<string>();

		public virtual void PlayMusic(string name) {
			music = name;
		}

		public void StopMusic(string name) {
			if(name == music) {
				music = null;
			}
		}

		public virtual void PlayEffect(string name) {
			if(!effects.Contains(name)) {
				effects.Add(name);
			}
		}

		public virtual void PlayEffect(string name, float delay) {
			StartCoroutine(PlayEffectDelay(name, delay));
		}

		private IEnumerator PlayEffectDelay(string name, float delay) {
			yield return new WaitForSeconds(delay);
			PlayEffect(name);
		}

		/// <summary>
		/// Plays the effects one after the other (clips have no length here, so all at once).
		/// </summary>
		public virtual void PlayEffectQueue(params string[] names) {
			foreach(string name in names) {
				PlayEffect(name);
			}
		}

		public void StopEffect(string name) {
			effects.RemoveAll((e) => e == name);
		}

		public void StopAllEffect() {
			effects.Clear();
		}

		public bool IsPlaying(string name) {
			return name == music || effects.Contains(name);
		}
	}
}
