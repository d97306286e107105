// Stand-in for the platform services bridge (ads and in-app billing). No ad is ever shown or ready, and billing is
// unavailable: Purchase only records the request and never credits anything.
using System.Collections.Generic;
using UnityEngine;

public static class Platform {
	// Where a feature-view banner would sit on a landscape screen.
	public const int LAND_BOTTOM = 0;
	public const int LAND_BOTTOM_LEFT = 1;
	public const int LAND_TOP_RIGHT = 2;

	public static void ShowAds() {
	}

	public static void HideAds() {
	}

	public static void ShowExitAds() {
	}

	public static void HideExitAds() {
	}

	public static void ShowFeatureviewRect(int position) {
	}

	public static void HideFeatureview() {
	}

	public static bool IsFullScreenSmallIsReady() {
		return false;
	}

	public static bool IsFullScreenSmallIsShowing() {
		return false;
	}

	// Stand-in only: the ids asked for, in order.
	public static readonly List<int> Purchases = new List<int>();

	public static void Purchase(int id) {
		Purchases.Add(id);
		Debug.Log("Platform.Purchase(" + id + "): no billing here, nothing is bought");
	}
}
