/*
 * Stand-in of Prime31's AdMob plug-in for Android: no ads and no network, each call prints one
 * line. An interstitial is ready once one was requested and not yet shown.
 */
using System;

namespace Prime31
{
	public class MonoBehaviourGUI : UnityEngine.MonoBehaviour {}
}

public enum AdMobAndroidAd { SMART_BANNER }

public enum AdMobAdPlacement { BOTTOM_CENTER }

public static class AdMobAndroid {
	static bool interstitial;

	public static void init (string publisherId) {
		Console.WriteLine("AdMob init " + publisherId);
	}

	public static void createBanner (AdMobAndroidAd type, AdMobAdPlacement placement) {
		Console.WriteLine("AdMob createBanner " + type + " " + placement);
	}

	public static void destroyBanner () {
		Console.WriteLine("AdMob destroyBanner");
	}

	public static void requestInterstital (string adUnitId) {
		interstitial = true;
		Console.WriteLine("AdMob requestInterstital " + adUnitId);
	}

	public static bool isInterstitalReady () {
		Console.WriteLine("AdMob isInterstitalReady " + interstitial);
		return interstitial;
	}

	public static void displayInterstital () {
		interstitial = false;
		Console.WriteLine("AdMob displayInterstital");
	}
}
