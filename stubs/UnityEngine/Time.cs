// Stand-in for the Unity engine's Time: a fixed frame of 1/30 s, advanced by Engine.Step.
namespace UnityEngine {
	public static class Time {
		internal const float Frame = 1f / 30f;
		static float scale = 1f;

		public static float time { get; internal set; }
		internal static float unscaledTime { get; set; }
		internal static int frameCount { get; set; }

		public static float deltaTime {
			get { return Frame * scale; }
		}

		public static float unscaledDeltaTime {
			get { return Frame; }
		}

		public static float timeScale {
			get { return scale; }
			set { scale = value < 0f ? 0f : value; }
		}
	}
}
