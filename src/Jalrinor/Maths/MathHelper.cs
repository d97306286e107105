namespace Jalrinor.Maths {
	public static class MathHelper {

		/// <summary>
		/// True when a and b differ by at most tolerance.
		/// </summary>
		public static bool Equal(float a, float b, float tolerance) {
			return System.Math.Abs(a - b) <= tolerance;
		}
	}
}
