using UnityEngine;

public class HideBannerAds : MonoBehaviour {

	// Use this for initialization
	void Start () {
		AdMobAndroid.destroyBanner ();
	}
}
