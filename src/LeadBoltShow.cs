/*
 * Sets up and loads a display ad and starts a tracking session when the scene starts; if an ad
 * module fails, the display ad is set up and loaded again.
 */
using UnityEngine;

public class LeadBoltShow : MonoBehaviour
{
	private void Start()
	{
		AdController.initAdWithSectionId("YOUR_SECTION_ID", AdController.TYPE_DISPLAY);
		AdController.loadAd();
        AppTrackerAndroid.startSession("YOUR_APP_KEY");
		
	}
	
	
	private void onModuleFailedEvent()
	{
	    loadDisplayAd();
	}
	
	
	private void loadDisplayAd()
	{
		AdController.initAdWithSectionId("YOUR_SECTION_ID", AdController.TYPE_DISPLAY);
		AdController.loadAd();
	}
}
