/*
 * Sets Unity's time scale; WaitForSeconds delays here scale with it.
 */
using UnityEngine;

namespace Jalrinor.Games {

	public static class GameTimeHelper {

		public static void TimeScale(float scale) {
			Time.timeScale = scale;
		}
	}
}
