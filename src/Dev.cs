using UnityEngine;

/// <summary>
/// Development aids: the log (Dev.Log) and debug lines. A class, not a namespace, since callers
/// write both Dev.Log.D(...) and Dev.DrawLine(...); files that import it say `using static Dev;`.
/// </summary>
public static class Dev {

	public static class Log {

		public static void D(object message) {
			Debug.Log(message);
		}

		public static void E(object message) {
			Debug.LogError(message);
		}
	}

	public static void DrawLine(Vector3 start, Vector3 end) {
		Debug.DrawLine(start, end);
	}

	public static void DrawLine(Vector3 start, Vector3 end, Color color) {
		Debug.DrawLine(start, end, color);
	}
}
