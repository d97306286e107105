// Stand-in for the Unity engine's legacy Animation: a state (with a blank 1 s clip) per name; no animation events.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Animation : Behaviour, IEnumerable {
		[System.NonSerialized]
		List<AnimationState> states = new List<AnimationState>();

		public bool animatePhysics { get; set; }

		public AnimationState this[string name] {
			get { return State(name); }
		}

		/// <summary>
		/// An unknown name gets a new state with a blank 1 s clip, where Unity's indexer and
		/// GetClip give null and Play returns false.
		/// </summary>
		AnimationState State(string name) {
			if (states == null) states = new List<AnimationState>();
			AnimationState s = states.Find(x => x.name == name);
			if (s == null) {
				var c = new AnimationClip { name = name };
				states.Add(s = new AnimationState(c, name));
			}
			return s;
		}

		public AnimationClip GetClip(string name) {
			return State(name).clip;
		}

		public bool IsPlaying(string name) {
			return State(name).enabled;
		}

		public bool Play(string animation) {
			AnimationState s = State(animation);
			foreach (AnimationState o in states.ToArray())
				if (o != s && o.layer == s.layer) o.Stop();
			s.enabled = true;
			s.fadeOut = -1f;
			return true;
		}

		public void CrossFade(string animation) {
			CrossFade(animation, 0.3f);
		}

		// Fades the others in the same layer out; they stop once the fade is over.
		public void CrossFade(string animation, float fadeLength) {
			AnimationState s = State(animation);
			foreach (AnimationState o in states.ToArray()) {
				if (o == s || o.layer != s.layer || !o.enabled) continue;
				if (fadeLength <= 0f) o.Stop();
				else if (o.fadeOut < 0f || o.fadeOut > fadeLength) o.fadeOut = fadeLength;
			}
			s.enabled = true;
			s.fadeOut = -1f;
		}

		public void Stop() {
			if (states != null) foreach (AnimationState s in states) s.Stop();
		}

		public void Stop(string name) {
			State(name).Stop();
		}

		public IEnumerator GetEnumerator() {
			return (states ?? new List<AnimationState>()).ToArray().GetEnumerator();
		}

		internal void Tick(float dt) {
			if (states != null) foreach (AnimationState s in states.ToArray()) s.Advance(dt);
		}
	}
}
