using UnityEngine;

namespace Jalrinor.Dev {
	/// <summary>
	/// The log as seen from the Jalrinor namespaces (Dev.Log there means this class).
	/// </summary>
	public static class Log {

		public static void D(object message) {
			Debug.Log(message);
		}

		public static void E(object message) {
			Debug.LogError(message);
		}
	}
}
