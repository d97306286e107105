using UnityEngine;

namespace Jalrinor.Screens {
	/// <summary>
	/// Screen sizes from fractions of the screen.
	/// </summary>
	public class ScreenHelper {

		public static float GetWidth(float relative) {
			return Screen.width * relative;
		}

		public static float GetHeight(float relative) {
			return Screen.height * relative;
		}

		/// <summary>
		/// Column and row of position when the screen is split into xyCount.x columns and
		/// xyCount.y rows.
		/// </summary>
		public static Vector2 PartOfScreen(Vector2 position, Vector2 xyCount) {
			float column = Mathf.Floor(position.x / (Screen.width / xyCount.x));
			float row = Mathf.Floor(position.y / (Screen.height / xyCount.y));
			return new Vector2(Mathf.Clamp(column, 0, xyCount.x - 1), Mathf.Clamp(row, 0, xyCount.y - 1));
		}
	}
}
