/*
 * Runs a car colour selection screen. Start resets the persistent Car flags to pink, applies the
 * sound setting from a settings object and spins this object with a repeating RotateCar timer.
 * Each colour button sets exactly one Car flag and swaps the displayed car's materials; the flag
 * object is kept across scene loads so the choice carries forward. The start button plays a click,
 * stops the spin and begins an async load of scene 4, while a bar grows from a fraction that
 * Update advances. Other buttons or Escape load scene 0 or 2.
 */
using UnityEngine;
using System.Collections;

public class CarRotate : MonoBehaviour {
	

	public GameObject Loadingtext;

	
	public Texture2D tex1;
	public Texture2D tex2;
	public Texture2D tex3;
	public Texture2D tex4;
	public Texture2D tex5;
	public Material [] mat1;
	public Material [] mat2;
	public Material [] mat3;
	public Material [] mat4;
	public Material [] mat5;
	public GUIStyle tex6;
	public GUIStyle tex7;
	public GUIStyle tex8;
	public GUIStyle tex9 ;
	public GUIStyle tex10;
	public GUIStyle tex11;
	
	public Car car;
	public GameObject car01;
	GameObject gobj;
	Settings settings;
	AsyncOperation async ;
	
	/// <summary>
	/// load blocks repeated start presses and shows the progress bar; perc is how full the bar is,
	/// held near 1.
	/// </summary>
	bool load;
	float perc;
	GameObject cam;
	
	public GUIStyle levelone;
	public GUIStyle leveltwo;
	
	public AudioClip clip1;
	Level level;
	Color [] colour;
	

	
	public GUIStyle tex12;
	
	public GUIStyle mystyle4;
	public GUIStyle BackButton;
	

	public Material a;
		// Use this for initialization
	void Start () {
		
		
		Loadingtext.SetActive(false);
		GameObject carSelect = GameObject.Find("CarSelect");

		if(carSelect != null)
		{
			car = carSelect.GetComponent<Car>();
			

			car.CarBlack = false;
			
			car.CarGreen = false;
			
			car.CarOrange = false;
			
			car.CarPink = true;
			
			car.CarViolet = false;			

		}


		// Builds a 50×50 white texture at runtime as tex11's background.
		tex11.normal.background = MakeTex(50,50,Color.white);
		levelone.normal.textColor= Color.yellow;
		
		


		// The labels below use fixed pixel positions, such as 290,110, laid out for this 1024×768
		// size.
		Screen.SetResolution(1024,768,true);
		Screen.orientation=ScreenOrientation.LandscapeLeft;
		
		
		
		level = GameObject.Find("Level").GetComponent<Level>();
		car = carSelect.GetComponent<Car> ();
			DontDestroyOnLoad (carSelect);
		gobj=GameObject.Find("settings");
		cam = GameObject.Find("Main Camera");
		settings = gobj.GetComponent<Settings>();
		
		if(settings.SoundOn){
			AudioListener.pause=false;
			AudioListener.volume=1;
		}
		else{
			AudioListener.pause=true;
			AudioListener.volume=0;
			
			Debug.Log(settings.SoundOn);
			
		}
		
		
		
		// RotateCar runs every 0.05 s from time zero but scales by the current frame's deltaTime,
		// so each call turns 20 × frame time degrees, not 20 × 0.05.
		InvokeRepeating("RotateCar",0,0.05F);
		
	}
	
	
	
	
	void OnStart(){
		
		load = true;
		
		Application.LoadLevelAsync(4);
	}
	
	IEnumerator  asy (){
		async = Application.LoadLevelAsync(4);
		yield return async;
	}
	
	
	
	void OnGUI(){
		
		GUI.Label (new Rect (290 ,110  ,488   ,78 ), "Select the color for your car",tex7);
		
		
		// Five colour buttons of 120 px sit in a row 125 px apart, starting at one fifth of the
		// width and three quarters down.
		if(GUI.Button(new Rect(Screen.width *1/ 5,Screen.height *3/4,120,120),tex1,GUIStyle.none)){
			
			car.CarGreen = true;
			car.CarOrange = false;
			car.CarBlack = false;
			car.CarViolet = false;
			car.CarPink = false;
			car01.renderer.materials =mat3;
			
			
			Debug.Log(car.CarGreen);
			
		}
		
		if(GUI.Button(new Rect(Screen.width *1/ 5+125,Screen.height *3/4,120,120),tex2,GUIStyle.none)){
			
			car.CarGreen = false;
			car.CarOrange = true;
			car.CarBlack = false;
			car.CarViolet = false;
			car.CarPink = false;
			
			car01.renderer.materials = mat4;
			
			Debug.Log(car.CarOrange);
			
		}
		
		if(GUI.Button(new Rect(Screen.width *1/ 5+250,Screen.height *3/4,120,120),tex3,GUIStyle.none)){
			
			car.CarGreen = false;
			car.CarOrange = false;
			car.CarBlack = true;
			car.CarViolet = false;
			car.CarPink = false;
			car01.renderer.materials = mat2;
			
			
			Debug.Log(car.CarBlack);
			
		}
		
		if(GUI.Button(new Rect(Screen.width *1/ 5+375,Screen.height *3/4,120,120),tex4,GUIStyle.none)){
			
			car.CarGreen = false;
			car.CarOrange = false;
			car.CarBlack = false;
			car.CarViolet = true;
			car.CarPink = false;
			car01.renderer.materials = mat5;
			
			
			Debug.Log(car.CarViolet);
			
		}
		
		if(GUI.Button(new Rect(Screen.width *1/ 5+500,Screen.height *3/4,120,120),tex5,GUIStyle.none)){
			
			car.CarGreen = false;
			car.CarOrange = false;
			car.CarBlack = false;
			car.CarViolet = false;
			car.CarPink = true;
			car01.renderer.materials = mat1;
			
			Debug.Log(car.CarPink);
			
		}
		
		// Because GUI.Button is evaluated first, the button still draws after loading starts, but
		// the && !load makes further presses do nothing.
		if (GUI.Button (new Rect (Screen.width - 112, Screen.height - 75, 75, 75), string.Empty, tex12) && !load)
		{
			Loadingtext.SetActive(true);
			audio.Stop();
			audio.clip=clip1;
			audio.Play();
			CancelInvoke("RotateCar");
			OnStart();
		}
		
		
		if(load) {
			GUI.Label (new Rect (345 ,715  ,325   ,31  ), string.Empty,tex9);
			// The bar is 304 × perc wide; at 0.056 per frame perc passes 1 after 18 frames, and
			// the next frame sets it back to 1.
			GUI.Label (new Rect (354 ,725  ,304*perc  ,11  ), string.Empty,tex10);
		}
		
		
		if (GUI.Button (new Rect (Screen.width - 224, Screen.height - 75, 75, 75), string.Empty, mystyle4)){
			
			audio.Stop();
			audio.clip=clip1;
			audio.Play();
			
			
			// The half-second delay lets the click sound play before scene 0 loads.
			Invoke ("loadlevel", 0.5f);
		}
		if (GUI.Button (new Rect (Screen.width-336, Screen.height - 75, 75, 75), string.Empty, BackButton)){
			audio.Stop();
			audio.clip=clip1;
			audio.Play();
			Application.LoadLevel(2);}
	}
	
	/// <summary>
	/// Fills a width × height array with one colour and uploads it with Apply; 50×50 gives 2500
	/// entries.
	/// </summary>
	Texture2D MakeTex( int width, int height, Color col )
	{
		Color[] pix = new Color[width * height];
		for( int i = 0; i < pix.Length; ++i )
		{
			pix[ i ] = col;
		}
		Texture2D result = new Texture2D( width, height );
		result.SetPixels( pix );
		result.Apply();
		return result;
	} 
	
	
	// Update is called once per frame
	void Update () {
		
		
		// GetKey is true on every frame the key is held, and each such frame calls LoadLevel(2).
		if(Input.GetKey(KeyCode.Escape)){
			
			
			Application.LoadLevel(2);
		}
		
		if(load) {
			
			if(perc>1){
				perc=1;
				
			}
			else{
				perc += 0.056f	;
				
			}
		}	
		
		
	}
	
	void loadlevel(){
		
		Application.LoadLevel(0);
	}
	
	void RotateCar(){
		transform.Rotate (0,20 * Time.deltaTime,0);
	}
}
