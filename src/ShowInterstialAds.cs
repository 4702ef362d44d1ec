/*
 * Requests an AdMob interstitial on Awake. Five seconds after Start it shows the ad only if the
 * back-button flag is set and the ad is ready, clearing the flag.
 */
using UnityEngine;





public class ShowInterstialAds : Prime31.MonoBehaviourGUI
{
		
	
	void Awake()
	{
		AdMobAndroid.requestInterstital("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
	}
	
	void Start ()
	{
		Invoke("showInterstialAds",5f);
	}


	void showInterstialAds()
	{
		
		print("backbuttonstatus" + BackButtonLevelHandle.BackButtonClick);
		
		if (BackButtonLevelHandle.BackButtonClick == true) 
		{
			BackButtonLevelHandle.BackButtonClick = false;
			
			print("Interstial Ads Call");
			if(AdMobAndroid.isInterstitalReady())
				AdMobAndroid.displayInterstital();
		}
	}

	

	
}
