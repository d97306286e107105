// Stand-in for the Unity engine's AnimationCurve: straight lines between points.
namespace UnityEngine {
	public class AnimationCurve {
		readonly float[] times, values;

		AnimationCurve(float[] times, float[] values) {
			this.times = times;
			this.values = values;
		}

		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd) {
			return new AnimationCurve(new[] { timeStart, timeEnd }, new[] { valueStart, valueEnd });
		}

		public float Evaluate(float time) {
			if (time <= times[0]) return values[0];
			for (int i = 1; i < times.Length; i++)
				if (time <= times[i]) return values[i - 1] + (values[i] - values[i - 1]) * (time - times[i - 1]) / (times[i] - times[i - 1]);
			return values[values.Length - 1];
		}
	}
}
