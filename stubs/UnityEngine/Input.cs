// Stand-in for the Unity engine's Input: nothing is pressed unless the host queues it for the next frame.
using System.Collections.Generic;

namespace UnityEngine {
	public static class Input {
		static readonly HashSet<KeyCode> queued = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

		// For the host: the key goes down (and up again) in the next frame.
		public static void QueueKeyDown(KeyCode key) {
			queued.Add(key);
		}

		internal static void NextFrame() {
			down.Clear();
			down.UnionWith(queued);
			queued.Clear();
		}

		internal static void Clear() {
			queued.Clear();
			down.Clear();
		}

		public static bool GetKeyDown(KeyCode key) {
			return down.Contains(key);
		}
	}
}
