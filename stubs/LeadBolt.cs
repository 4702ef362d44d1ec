/*
 * Stand-in of the LeadBolt ad and app-tracking plug-in: no ads and no network, each call prints
 * one line.
 */
using System;

public static class AdController {
	public const string TYPE_DISPLAY = "display";

	public static void initAdWithSectionId (string sectionId, string type) {
		Console.WriteLine("LeadBolt initAdWithSectionId " + sectionId + " " + type);
	}

	public static void loadAd () {
		Console.WriteLine("LeadBolt loadAd");
	}
}

public static class AppTrackerAndroid {
	public static void startSession (string appKey) {
		Console.WriteLine("LeadBolt startSession " + appKey);
	}
}
