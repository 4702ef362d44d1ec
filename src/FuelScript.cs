/*
 * Fuel pickup: a click or touch adds 0.5 to fuel on the FlScript of the object named Axis, then
 * destroys the pickup. Clicks count while movstart is set, and Android first-finger touches count
 * during movstart or rotstart.
 */
using UnityEngine;

public class FuelScript : MonoBehaviour {

	private FlScript fls;
	 GameObject gobj;
	 MonoBehaviour halo ;
	
	// Use this for initialization
	void Start () 
	{
		
		gobj= GameObject.Find("Axis");//For name of the gameObject from the scripts
		
		
		fls = gobj.GetComponent<FlScript>();
		
		halo = gobj.GetComponent<MonoBehaviour>();
	}
	
	 void OnMouseDown()
	{
		
		if(fls.movstart)
		{
		fls.fuel= fls.fuel+0.5f;
			
		renderer.enabled= false;
		Destroy (gameObject);
			
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Application.platform == RuntimePlatform.Android)
		{

			if(Input.touchCount>0 && (Input.GetTouch(0).phase==TouchPhase.Began|| Input.GetTouch(0).phase==TouchPhase.Ended || Input.GetTouch(0).phase==TouchPhase.Moved|| Input.GetTouch(0).phase==TouchPhase.Stationary))
			{
				RaycastHit hit = new RaycastHit();
			
				if((fls.movstart || fls.rotstart) && collider.Raycast(Camera.main.ScreenPointToRay(Input.GetTouch(0).position),out hit,400))//for virtual screen
				{
					fls.fuel= fls.fuel+0.5f;
			
					// Vibrates only when the pickup is visible, which FlScript allows once fuel
					// drops below 0.5.
					if(renderer.enabled)
					{
						Handheld.Vibrate();
					}
					Destroy (gameObject);
				}
			}
		
		
		}

			transform.Rotate(0,50*Time.deltaTime,0);
		
		
		
	}
}
