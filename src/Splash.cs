/*
 * Splash screen: copies the persistent sound setting, forces 1024×768 landscape and quits on
 * Android's back key. On a finished touch or a mouse click it plays clip1 and loads scene 7 a
 * second later.
 */
using UnityEngine;

public class Splash : MonoBehaviour {
	public GUIStyle mystyle;
	private bool play=false;
	public AudioClip clip1;
	public AudioClip clip2;
	public GUIStyle mystyle2;
	public GUIStyle mystyle3;
	public GUIStyle mystyle4;
	public Texture2D tex1;
	public Texture2D tex2;
	private GameObject gobj;
	private Settings settings;
	private GameObject btnsound;
	private bool pause;
	
	public bool soundOn=true;

	// Use this for initialization
	void Start () {
		gobj=GameObject.Find("settings");
		settings=gobj.GetComponent<Settings>();
		Debug.Log(settings);
		if(settings.SoundOn)
		{
			soundOn=true;
		}
		else
			soundOn=false;
			
	
		Screen.SetResolution(1024, 768, true);
		Screen.orientation = ScreenOrientation.Landscape;
	}
	
	// Update is called once per frame
	void Update () {
		if(Application.platform==RuntimePlatform.Android)
		{
			if(Input.GetKey(KeyCode.Escape))
			{
				Application.Quit();
			}
		}
		
		// Only a touch's end phase triggers, so one tap plays the sound and schedules the load
		// once; the one-second delay gives clip1 time to play before the scene changes.
		if(Input.touchCount>0 && Input.GetTouch(0).phase==TouchPhase.Ended)
		{
			
			audio.Stop();
			audio.clip=clip1;
			audio.Play();
			
			Invoke("loadLevelsel",1f);
		}
	}
	void loadLevelsel()
	{
		Application.LoadLevel(7);
	}
	void OnMouseDown()
	{
	
		audio.Stop();
		audio.clip=clip1;
		audio.Play();
		
		Invoke("loadLevelsel",1f);
	}
	void OnGUI(){
		
	}
}
