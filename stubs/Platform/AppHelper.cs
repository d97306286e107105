// Stand-in for the store-link helper (rate this app, more games): there's no store here, so it only logs.
using UnityEngine;

public static class AppHelper {
	public static void Rate(string package) {
		Debug.Log("AppHelper.Rate(" + package + "): no store here");
	}

	public static void MoreGames() {
		Debug.Log("AppHelper.MoreGames(): no store here");
	}
}
