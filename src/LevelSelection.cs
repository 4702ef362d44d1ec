/*
 * Draws the level-select screen with immediate-mode GUI: five level buttons, a back button and a
 * sound toggle. Unlock state comes from saved integer flags, where 1 means unlocked, and level 1
 * is always open. Choosing a level writes its number into the persistent Level object, shows the
 * loading text and loads scene 3. Sound state is kept in three places: this screen's soundOn, a
 * Settings object when one exists, and the global AudioListener. The back button or Escape sets
 * pause, and OnGUI then loads scene 0.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour
{
	public GameObject Loadingtext;
	public GUIStyle gs1;
	public GUIStyle gs2;
	public GUIStyle gs3;
	public GUIStyle gs4;
	public GUIStyle gs5;
	public GUIStyle gs6;
	public GUIStyle gs7;
	public GUIStyle gs3l;
	public GUIStyle gs4l;
	public GUIStyle gs5l;
	
	public GUIStyle exit_pg_bg;
	public GUIStyle Rate_Button;
	public GUIStyle Exit_Button;
	public GUIStyle Cancel_Button;
	
	public GUIStyle BannerBackGround;
	public Texture2D BannerTextureBack;
	
	public GUIStyle BannerButton;
	
	public GUIStyle BackButtonnew;
	
	public Texture2D tex1;
	public Texture2D tex2;
	public Texture2D tex3;
	public Texture2D tex4;
	public GUIStyleState st1;
	
	
	/// <summary>
	/// The lock for level 2; locked3 to locked5 are the locks for levels 3 to 5.
	/// </summary>
	private bool locked = true;
	private bool locked3 = true;
	private bool locked4 = true;
	private bool locked5 = true;
	
	public bool soundOn = true ;
	private GameObject gobj;
	private Settings settings;
	private GameObject persGameObject;
	private Level level;
	public AudioClip clip1;
	public AudioClip clip2;
	public GUIStyle mystyle;
	/// <summary>
	/// While true, a full-screen overlay with its own close button is drawn, and the sound toggle
	/// and Escape are ignored.
	/// </summary>
	public bool ins ;
	private AudioSource audio2;
	private GameObject levelObj;
	/// <summary>
	/// Set by the back button or by Escape; OnGUI then loads scene 0.
	/// </summary>
	private bool pause = false;
	private bool escl = false;
	public GUIStyle texBack;
    public GUIStyle texYes;
    public GUIStyle texNo;
    public GUIStyle locked2;
    public GUIStyle unlocked2;
	// Use this for initialization
	void Start ()
	{	
		
		
		
		// Hidden until a level is chosen; the OnLevel methods show it just before the synchronous
		// scene load.
		Loadingtext.SetActive(false);
		// A separate AudioSource for button clicks; each button stops it and restarts clip1, so a
		// new click cuts off the previous one.
		audio2 = gameObject.AddComponent("AudioSource") as AudioSource;
		
		// If no object named Level exists, Find returns null and the GetComponent call throws, so
		// the scene must contain it.
		levelObj = GameObject.Find("Level");
		level = levelObj.GetComponent<Level>();
		
		
		gobj = GameObject.Find("settings");
		
		
		// A key that was never saved reads as 0, so a level stays locked until its flag is saved
		// as 1.
		if (PlayerPrefs.GetInt("locked2")==1)
		{locked = false;
		Debug.Log(gs2);}
else locked = true;


if (PlayerPrefs.GetInt("locked3Level")==1)
		locked3 = false;
else locked3 = true;

if (PlayerPrefs.GetInt("locked4Level")==1)
		locked4 = false;
else locked4 = true;

if (PlayerPrefs.GetInt("locked5Level")==1)
		locked5 = false;
else locked5 = true;
		


// The button rectangles are fixed pixel positions laid out for a 1024x768 landscape screen.
Screen.SetResolution(1024,768, true);
Screen.orientation = ScreenOrientation.Landscape ;


		
// With no settings object, sound counts as on and the listener is left alone. With one, its saved
// choice sets soundOn, picks the icon (tex3 on, tex4 off) and pauses and mutes, or resumes and
// unmutes, the global AudioListener.
if (gobj == null)
{soundOn = true;}
else
{	gobj = GameObject.Find("settings");
	settings = gobj.GetComponent<Settings>();
	soundOn = settings.SoundOn;
	if (settings.SoundOn == true)
	{	gs4.normal.background = tex3;
		AudioListener.pause = false ;
		AudioListener.volume = 1 ;}
	else
	{	gs4.normal.background = tex4;
		AudioListener.pause = true;
		AudioListener.volume = 0 ;}}
	
		
	}
	/// <summary>
	/// Each OnLevel method stores its level number on the persistent Level object before scene 3
	/// loads, so the new scene can read it.
	/// </summary>
	void OnLevel1()
	{Loadingtext.SetActive(true);
	level.Levelno  =1;
		Application.LoadLevel(3);
	}
	void OnLevel2()
	{Loadingtext.SetActive(true);
	level.Levelno = 2;
		Application.LoadLevel(3);
	}
	void OnLevel3()
	{Loadingtext.SetActive(true);
	level.Levelno = 3;
	Application.LoadLevel(3);}

	void OnLevel4()
	{Loadingtext.SetActive(true);
	level.Levelno = 4;
	Application.LoadLevel(3);
	}

	void OnLevel5()
	{Loadingtext.SetActive(true);
	level.Levelno = 5;
	Application.LoadLevel(3);
	}
	
	/// <summary>
	/// Flips soundOn and applies it to the icon, to Settings when present and to AudioListener.
	/// Running CancelInvoke first drops every other pending Invoke on this component: two taps
	/// within 0.5 s queue two calls, the first runs and cancels the second, so the sound changes
	/// only once.
	/// </summary>
	void SoundOnOff()
	{	CancelInvoke();
		if (soundOn == true)
		{	gs4.normal.background = tex4;
			soundOn = false;
			
			if (settings != null)
			{	settings.SoundOn = false;}
			AudioListener.pause = true;
			AudioListener.volume = 0;}
		else
		{	soundOn = true;
			gs4.normal.background = tex3;
			if (settings != null)
			{	settings.SoundOn = true;}
			AudioListener.volume = 1;
			AudioListener.pause = false;
			}		
			
	}
	System.Net.WebResponse w;
	System.Net.WebRequest r;
	
	
	AsyncOperation async;
	void OnGUI()
	{	
		// Read again on every GUI pass, so level 5 unlocks as soon as its flag is saved.
		if (PlayerPrefs.GetInt("locked5Level")==1)
		locked5 = false;
else locked5 = true;
	// The full-screen background is drawn first so the buttons appear on top of it.
	GUI.Label(new Rect(0,0,1024,768),"",mystyle);
	
	
		if (GUI.Button (new Rect (30,Screen.height -108,80,80),"",gs7))
		{	audio2.Stop();
			audio2.clip = clip1;
			audio2.Play();
		pause = true;}
	
	
		// The click plays at once, but the toggle runs 0.5 s later, so the click starts before the
		// listener may be muted.
		if (GUI.Button (new Rect (130,Screen.height -128,100,100),"",gs4))
		{	audio2.Stop();
			audio2.clip = clip1;
			audio2.Play();
			if (ins == false)
				Invoke("SoundOnOff",0.5f);}
		
		// GUI.Button is called before !pause is checked, so every button is always drawn. A locked
		// level's button still plays the click but loads nothing. The level is loaded by Invoke
		// with zero delay, after this GUI pass.
		if (GUI.Button (new Rect (30,140,150,70),"",gs1) && !pause)
		{	audio2.Stop();
			audio2.clip = clip1;
			audio2.Play();
			Invoke("OnLevel1",0);}
		if (GUI.Button (new Rect (240,140,150,70),"",gs3) && !pause)		
		{	audio2.Stop();
			audio2.clip = clip1;
			audio2.Play();
			if (!locked)
			Invoke("OnLevel2",0);}
		if (GUI.Button (new Rect (450,140,150,70),"",gs3l) && !pause)		
		{	audio2.Stop();
			audio2.clip = clip1;
			audio2.Play();
			if (!locked3)
			Invoke("OnLevel3",0);}
		if (GUI.Button (new Rect (620,220,150,70),"",gs4l) && !pause)		
		{	audio2.Stop();
			audio2.clip = clip1;
			audio2.Play();
			if (!locked4)
			Invoke("OnLevel4",0);}
		if (GUI.Button (new Rect (840,220,150,70),"",gs5l) && !pause)		
		{	audio2.Stop();
			audio2.clip = clip1;
			audio2.Play();
			if (!locked5)
			Invoke("OnLevel5",0);}
			
		
		// Covers the whole screen; its close button sets ins to false again.
		if (ins == true)
		{	GUI.Label(new Rect (0,0,1024,768),"",gs6);
			if (GUI.Button (new Rect (Screen.width -151,Screen.height -100 ,90,90),"",gs7))
			{	audio2.Stop();
				audio2.clip = clip1;
				audio2.Play();
				ins = false;}}
		
		// Plays the click and loads scene 0 during this same GUI pass.
		if (pause)
		{	audio2.Stop();
			audio2.clip = clip1;
			audio2.Play();
			Application.LoadLevel(0);}
			
			// Lock icons sit over the locked level buttons and are hidden while the overlay or the
			// pause is showing.
			if (ins == false)
			{
			if (locked == true	&& pause == false)
			{
			
			GUI.Label(new Rect (330,170,40,30),"",locked2);
			} 
			
			if (locked3 == true	&& pause == false)
			{
			
			GUI.Label(new Rect (540,170,40,30),"",locked2);
			} 		
			
			if (locked4 == true	&& pause == false)
			{
			
			GUI.Label(new Rect (705,250,40,30),"",locked2);
			} 		
			
			if (locked5 == true	&& pause == false)
			{
			
			GUI.Label(new Rect (925,250,40,30),"",locked2);
			} 
			}
			
			
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	// GetKey is true on every frame the key is held; a second pause request has no further effect.
	if (Input.GetKey (KeyCode.Escape)   && ins==false)
	{pause = true;}
			
	}
}
