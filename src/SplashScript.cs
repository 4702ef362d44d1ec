/*
 * Drives the title menu through OnGUI and a few flags: PlayButton shows the play button, InsClick
 * shows the instructions page, and esc shows an exit panel with rate, cancel and quit buttons.
 * Escape or the exit button sets esc. Escape also sets the static BackButtonClick flag, which lets
 * a delayed call show the AdMob interstitial requested in Start. Clicks play clip1, and a short
 * Invoke then switches to clip3. A 0.4 s timer alternates the worksheet button image.
 */
using UnityEngine;

public class SplashScript : MonoBehaviour {
	public GUIStyle mystyle;
	public GUIStyle mystyle2;
	public GUIStyle mystyle3;
	public GUIStyle mystyle4;
	public GUIStyle mystyle5;
	public GUIStyle mystyle6;
	public GUIStyle mystyle7;
	public GUIStyle mystyle8;
	public GUIStyle InstructionStyle;
	public GUIStyle InstructionPage;
	public GUIStyle BacuttonBg;
	public GUIStyle Exit_Bg;
	public GUIStyle Rate_Button;
	public GUIStyle Cancel_Button;
	public GUIStyle Exit_Button;
	public GUIStyle ExitButtonScene;
	public AudioClip clip1;
	public AudioClip clip2;
	public AudioClip clip3;
	bool menu;
	bool esc;
	public bool InsClick=false;
	
	
	public bool PlayButton=true;
	
	public GUIStyle workSheetButton;
	
	public Texture2D workSheetText1;
	public Texture2D workSheetText2;
	Texture2D workSheetText;
	bool workSheetStatus=false;
	// Use this for initialization
	void Start () {
		
		// Starts on image one, so the first WorkTextChange tick at time zero flips it to image
		// two.
		workSheetText = workSheetText1;
		
		AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_ID");
		
		Screen.SetResolution(1024,768,true);
		Screen.orientation=ScreenOrientation.LandscapeLeft;
		
		Invoke("load",0.1f);		
		
		
		InvokeRepeating("WorkTextChange", 0, 0.4f);
	}
	
	void load(){
		menu=true;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey(KeyCode.Escape)){
			BackButtonLevelHandle.BackButtonClick=true;
			PlayButton=false;
			esc=true;
		}
	}
	
	/// <summary>
	/// Fires when this object's collider is clicked; plays clip1 and loads scene 2 after 0.1 s.
	/// </summary>
	void OnMouseDown(){
		audio.Stop();
		audio.clip=clip1;
		audio.Play();
		
		Invoke("loadLevelsel",0.1f);
	}
	
	void loadLevelsel(){
		Application.LoadLevel(2);
	}
	
	void OnGUI(){
		
		if (GUI.Button(new Rect(50, Screen.height - 150 , 125, 125), string.Empty, ExitButtonScene)) {
			
			audio.Stop();
			audio.clip=clip1;
			audio.Play();
			
			PlayButton=false;
			esc=true;
			Invoke("gamesound",0.2f);
			
		}
		
		if(GUI.Button(new Rect(200 ,Screen.height -150, 125, 125), string.Empty, InstructionStyle))
		{
			
			InsClick=true;
			audio.Stop();
			audio.clip=clip1;
			audio.Play();
			PlayButton=false;
			Invoke("gamesound",0.2f);
			
		}
		
		// The instructions page draws only while the exit panel is hidden, so esc takes priority.
		if(InsClick && !esc)
		{
			GUI.Label (new Rect (0,0,1024  ,768), string.Empty, InstructionPage);
			
			if (GUI.Button (new Rect (Screen.width - 151, Screen.height - 100, 90, 90), string.Empty, BacuttonBg)) 
			{
				InsClick=false;
				
				audio.Stop();
				audio.clip=clip1;
				audio.Play();
				PlayButton=true;
				
				Invoke("gamesound",0.2f);
			}
		}
		
		
		// While instructions are open, the short-circuit skips GUI.Button entirely, so the
		// worksheet button is neither drawn nor clickable.
		if((!InsClick &&GUI.Button(new Rect(Screen.width*5/6+10, Screen.height/3, 155, 155), workSheetText,GUIStyle.none ) ))
		{
			Application.OpenURL("http://bit.ly/worksheetcount");
		}
		
		if(GUI.Button(new Rect(Screen.width*6/7, Screen.height/15, 125, 125), string.Empty, mystyle8))
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Pririlin+Studios");
		}
		
		
		
		
		// PlayButton is false while the exit panel or instructions are up, hiding the button in
		// the same way.
		if (PlayButton && GUI.Button (new Rect (Screen.width / 2 - 110, Screen.height - 170, 300, 150), string.Empty, mystyle)) {
			audio.clip=clip1;
			audio.Play();
			Application.LoadLevel(2);
		}
		
		if (esc) {
			GUI.Label (new Rect (Screen.width / 2 - 180, Screen.height - 460, 430, 430), string.Empty, mystyle4);
			if (GUI.Button (new Rect (Screen.width / 2 - 80, Screen.height - 380, 223, 72), string.Empty, mystyle5)) {
				audio.Stop();
				audio.clip=clip1;
				audio.Play();
				
				Invoke("gamesound",0.2f);
				
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.Fenvobex.RacingMania");
			}
			if (GUI.Button (new Rect (Screen.width / 2 - 80, Screen.height - 280, 223, 72), string.Empty, mystyle6)) {
				
				audio.Stop();
				audio.clip=clip1;
				audio.Play();
				
				// Cancel clears all three flags back to main-menu state.
				esc = false;
				
				PlayButton=true;
				InsClick=false;
				
				Invoke("gamesound",0.2f);
			}
			if (GUI.Button (new Rect (Screen.width / 2 - 80, Screen.height - 180, 223, 72), string.Empty, mystyle7)) {
				audio.Stop();
				audio.clip=clip1;
				audio.Play();
				Application.Quit();
			}
			
			// OnGUI runs several times a frame, so a call is scheduled on each pass while esc
			// holds. The first run clears BackButtonClick, so later ones skip the ad until Escape
			// sets the flag again.
			Invoke("showInterstialAds",4);
		}
		
	}
	
	void gamesound(){
		audio.Stop();
		audio.clip=clip3;
		audio.Play();
	}
	
	void showInterstialAds()
	{
		print("backbuttonstatus"+BackButtonLevelHandle.BackButtonClick);
		
		if(BackButtonLevelHandle.BackButtonClick)
		{
			BackButtonLevelHandle.BackButtonClick=false;
			print("Interstial Ads Call");
			if(AdMobAndroid.isInterstitalReady())
			{
				AdMobAndroid.displayInterstital();
			}
		}
	}
	
	void WorkTextChange()
	{
		if(workSheetStatus)
		{
			workSheetText = workSheetText1;
		}
		else
		{
			workSheetText =workSheetText2;
		}
		// Toggling the flag alternates the images every 0.4 s: false shows image two next, true
		// shows image one.
		workSheetStatus=workSheetStatus?false:true;
	}
}
