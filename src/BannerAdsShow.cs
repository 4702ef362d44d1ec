/*
 * Initialises AdMob when the scene starts and places a smart banner at the bottom centre.
 */
using UnityEngine;
using Prime31;
public class BannerAdsShow : MonoBehaviourGUI {

	
	// Use this for initialization
	void Start () {
		
		AdMobAndroid.init("YOUR_ADMOB_BANNER_ID");
		
		AdMobAndroid.createBanner(AdMobAndroidAd.SMART_BANNER,AdMobAdPlacement.BOTTOM_CENTER);
		
	}
	
	
}
