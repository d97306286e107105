// Stand-in for the Unity engine's Random: seedable; Range(int, int) excludes max, Range(float, float) includes it.
namespace UnityEngine {
	public static class Random {
		static int seedValue = System.Environment.TickCount;
		static System.Random rng = new System.Random(seedValue);

		public static int seed {
			get { return seedValue; }
			set { rng = new System.Random(seedValue = value); }
		}

		public static float value {
			get { return (float)rng.NextDouble(); }
		}

		public static int Range(int min, int max) {
			return max <= min ? min : rng.Next(min, max);
		}

		public static float Range(float min, float max) {
			return min + (max - min) * (float)rng.NextDouble();
		}
	}
}
