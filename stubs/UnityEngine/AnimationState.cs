// Stand-in for the Unity engine's AnimationState: a clip's playing state; its time advances with Time.deltaTime * speed.
namespace UnityEngine {
	public class AnimationState {
		internal float fadeOut = -1f;

		internal AnimationState(AnimationClip clip, string name) {
			this.clip = clip;
			this.name = name;
		}

		public AnimationClip clip { get; }

		public string name { get; set; }

		public bool enabled { get; set; }

		public float time { get; set; }

		public float speed { get; set; } = 1f;

		public int layer { get; set; }

		public WrapMode wrapMode { get; set; }

		public float length {
			get { return clip.length; }
		}

		/// <summary>
		/// Does nothing here; in Unity it limits the state to animating this transform and its
		/// children.
		/// </summary>
		public void AddMixingTransform(Transform mix) {
		}

		internal void Stop() {
			enabled = false;
			time = 0f;
			fadeOut = -1f;
		}

		internal void Advance(float dt) {
			if (!enabled) return;
			time += dt * speed;
			if (fadeOut >= 0f) {
				fadeOut -= dt;
				if (fadeOut <= 0f) {
					Stop();
					return;
				}
			}
			if ((wrapMode == WrapMode.Once || wrapMode == WrapMode.Default) && (speed >= 0f ? time >= length : time <= 0f)) Stop();
		}
	}
}
