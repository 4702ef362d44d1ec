/*
 * Runs one timed quiz level of a driving game: a three-second countdown, a short drive of two cars
 * along iTween paths, then a phase where this object spins, the tyres turn and the player answers
 * multiple-choice questions. Start picks the time limit, the fuel rate and the XML question
 * resource from the level number, then starts Counting, which sets movstart. Update hands movstart
 * over to rotstart once car_01 passes a path point. OnGUI draws the HUD and sets one of four
 * answer flags; the invoked next scores the answer, sends car_02 a forward or decelback message
 * and draws an unused question. The level ends on time or empty fuel, and the pause dialog freezes
 * time while open.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Xml;
using System.IO;



public class FlScript : MonoBehaviour {

	public GameObject car01;
	public GameObject car02;
	/// <summary>
	/// Progress along the two paths as fractions, advanced only during the movstart phase; Counting
	/// seeds them at 0.193 and 0.26.
	/// </summary>
	private float pathPosition1;
	private float pathPosition2;
	public bool CountFinish=true;
	
	private MoveScript2 movscript;
	private GUIStyle mystyle;
	string filename;
	
	int leveltime;
	
	Question[] questions;
	
	private Vector3[] controlPath1;
	private Vector3[] controlPath2;
	
	GameObject tyre1;
	GameObject tyre2;
	GameObject tyre3;
	GameObject tyre4;
	
	public GUIStyle mystyle2;
	public GUIStyle mystyle3;
	public GUIStyle mystyle4;
	public GUIStyle mystyle5;
	public GUIStyle mystyle6;
	
	public Texture2D BannerBackGround;



	
	
	public GUIStyle IpadButton;
	public GUIStyle IPhoneButton;
	public GUIStyle ButtonBanner;
	public Texture2D ButtonTextureBack;
	
	/// <summary>
	/// Seconds left before the drive starts; Counting lowers it once a second and OnGUI shows it
	/// while it is above zero.
	/// </summary>
	private int CountDown=3;
	/// <summary>
	/// Whole seconds of play, compared with leveltime in Update to end the level.
	/// </summary>
	public int Sec;
	
	private int qno;



	bool one;
	bool two;
	bool three;
	bool four;


	
	GUIStyle tex1;	//normal
	GUIStyle tex2;	//green
	GUIStyle tex3;	//red
	bool CORRECT;
	
	
	public Level level;
	
	private Vector3 coordinateonpath1;
	private Vector3 coordinateonpath2;
	
	public bool movstart=false;
	
	private SmoothFollow sm;
	
	private GameObject maincam;
	int car2Repeat;
	public bool rotstart=false;

	public float fuel=1;
	public float fuel1=1;
	public Car car;
	public Material[] green;
	public Material[] black;
	public Material[] orange;
	public Material[] violet;
	public Material[] red;
	public Renderer rend ;
	public MoveScript2 mov1; 
	
	/// <summary>
	/// playerSpeed eases toward this at 0.5 per second, but the 25–30 band in Update pulls at 5 per
	/// second, so the band decides where speed settles.
	/// </summary>
	float termV=20.0f;
	
	float playerSpeed=10.0f;


	public Transform fuelbox ;
	Transform fuelbox1 ;
	Transform fuelbox2 ;
	
	public GUIStyle tex5;
	
	public Behaviour halo1 ;
	public Behaviour halo2 ;
	
	 GameObject gobj;
	 Settings settings;

	public AudioClip clip1;
	public AudioClip clip2;
	
	string clipname;
	public GUIStyle levelone ;
	public GUIStyle leveltwo ;
	
	/// <summary>
	/// fuel falls 0.001 per second; fuelLossNew becomes 1 divided by the time limit, so fuel1,
	/// which sizes the HUD bar, runs from 1 to about 0 over the limit.
	/// </summary>
	float fuelLoss = 0.001f;
	float fuelLossNew = 1.0f;
	
	int prevRandom1 = 0 ;
	int prevRandom2 = 0 ;

	int[] qindex;

	int ln;
	
	private int exhcount;

	
	int Current = 0;

	bool pause;
	public GUIStyle texBack;
	public GUIStyle texYes;
	public GUIStyle texNo;
	
	public GUIStyle Exit_bg;
	public GUIStyle Rate_button;
	public GUIStyle Cancel_button;
	public GUIStyle Exit_Button;
	
	public GUIStyle BackButton;
	public GUIStyle HomeButton;
	
	public AudioClip wrongClip;
	public AudioClip rightClip;
	

	
	public AudioClip ButtonBannerSound;
	
	AudioSource audio2;
	
	bool noclick;
	List<int> currlist;//noexhaust
	
	public List<int> exhlist;//exhaust
	
	/// <summary>
	/// Base path speed: each second car_02 moves a of path 2 and car_01 moves 0.8 × a of path 1,
	/// that is 0.02 and 0.016.
	/// </summary>
	private float a =0.02f;
	
	bool loopcar2 = true;
	
	void Start () {
		Time.timeScale = 1;
		
		exhlist = new List<int>();
		 currlist = new List<int>();
		
		// Pool of question indexes 0–69 not yet asked, so the question resource must supply at
		// least 70 nodes for questions[qno] to be filled.
		for(int i=0;i<70;i++)
		{
			currlist.Add(i);
		}

		
		qindex = new int[40];
		
		for(int i=0;i<qindex.Length;i++)
		{
			qindex[i] = i;
		}


			 audio2= gameObject.AddComponent("AudioSource") as AudioSource;
			audio2.volume =1.0f;
		
			GameObject levelObject = GameObject.Find("Level");
			if(levelObject!=null)
				level = levelObject.GetComponent <Level>();
		
			if(level!=null)
			{
				level.score=0;
		
				level.CorrectAnswer=0;
		
				level.WrongAnswer=0;
	
				level.levelCleared=false;
			}
		
			levelone.normal.textColor = Color.blue;
			leveltwo.normal.textColor = Color.blue;


		car01 = GameObject.Find("Car_01");
		
		mov1 = car01.GetComponent<MoveScript2>();

		car02 = GameObject.Find("car_02");
			
		maincam = GameObject.Find("Main Camera");
		
		car01.audio.Play();

		// Kept so Update can tell whether the engine clip still needs swapping to clip2.
		clipname = car01.audio.clip.ToString();
		
		gobj = GameObject.Find("settings");
		settings = gobj.GetComponent<Settings>();

		if(settings.SoundOn==true)
		{
			
			AudioListener.pause =false;
			AudioListener.volume =1.0f;
		}
		
		else
		{
			AudioListener.pause =true;
			AudioListener.volume =0.0f;
		}
		
		
		GameObject carSelect = GameObject.Find("CarSelect");
		car = carSelect.GetComponent<Car>();
		
		
		Debug.Log(car);
		
		GameObject carBody = GameObject.Find("/Car_01/Car_body");
		
		rend= carBody.renderer;
		rend.enabled =true;
		
		
		// Only the first true flag counts, checked green, black, orange, violet, pink; pink uses
		// the red set, and with none true the body keeps its materials.
		if (car.CarGreen == true)
		{
			rend.materials= mov1.green;

		}
		 else if (car.CarBlack== true)
		{
			rend.materials= mov1.black;
			
		}
		else if (car.CarOrange== true)
		{
			rend.materials= mov1.orange;
			
		}
		
		else if (car.CarViolet== true)
		{
			rend.materials= mov1.violet;
			
		}
		else if (car.CarPink== true)
		{
			rend.materials= mov1.red;
			
		}
		
		controlPath1 = iTweenPath.GetPath("New Path 1");
		controlPath2 = iTweenPath.GetPath("New Path 2");

		mystyle = mov1.mystyle;
		

			
		mystyle2 = mov1.mystyle2;
	
		mystyle3 = mov1.mystyle3;
		
		mystyle4 = mov1.mystyle4;
		
		mystyle5 = mov1.mystyle5;
		
		
		tex1 = mov1.tex1;
		
		tex2 = mov1.tex2;
		
		tex3 = mov1.tex3;
		
		
		// Counting runs at 1, 2 and 3 seconds, taking CountDown 3→2→1→0; at 4 seconds it starts
		// the drive and cancels itself.
		InvokeRepeating("Counting",1,1);
		
		
		mystyle.normal.textColor = Color.yellow;
		
				
		mystyle3.normal.textColor = Color.blue;
		
		mystyle5.normal.textColor = Color.blue;
		
		mystyle5.fontSize =60;
		
		tex1.normal.textColor = Color.black;
		tex1.fontSize =40;
		
		tex2.normal.textColor = Color.black;
		tex2.fontSize =40;
		
		tex3.normal.textColor = Color.black;
		tex3.fontSize =40;


		
			
		if(level==null)
		{
			
			level = new Level();
			
			level.Levelno = 1;
		}
		
		// Each level sets its limit, rate and resource; for example level 2 gives 100 seconds,
		// 0.01 per second and questionsAdd2.
		if(level.Levelno==1)
		{
			fuelLossNew = fuelLossNew/90.0f;
			
			leveltime = 90;
			
			filename = "questionsAdd";
		}
		
		else if(level.Levelno==2)
		{
			fuelLossNew = fuelLossNew/100.0f;
			
			leveltime = 100;
			
			filename = "questionsAdd2";
		}
		else if(level.Levelno==3)
		{
			fuelLossNew = fuelLossNew/110.0f;
			
			leveltime = 110;
			
			filename = "questions";
		}
		else if(level.Levelno==4)
		{
			fuelLossNew = fuelLossNew/120.0f;
			
			leveltime = 120;
			
			filename = "questionsAdd3";
		}
		
		else if(level.Levelno==5)
		{
			fuelLossNew =fuelLossNew/150.0f;
			
			leveltime=150;
			
			filename = "questions2";
		}
		
		Screen.SetResolution(1024,768,true);
		Screen.orientation = ScreenOrientation.LandscapeLeft; 
		 
		// Filled in document order through k1, so it holds at most 73 question nodes.
		questions = new Question[73];

		TextAsset txtAsset= (TextAsset)Resources.Load(filename, typeof(TextAsset));

		XmlDocument xmlDoc = new XmlDocument();

		xmlDoc.Load(new StringReader(txtAsset.text));

		// Children are read by position: number, text, correct answer 1–4, then answers A–D;
		// Int32.Parse throws on non-numeric text.
		XmlNodeList myXmlNodeList = xmlDoc.SelectNodes("/Level1/question");
		int k1=0;
		
		foreach(XmlNode node in myXmlNodeList)
		{
			int quesno =System.Int32.Parse(node.ChildNodes.Item(0).InnerText);
			string para =node.ChildNodes.Item(1).InnerText;
			int ans =System.Int32.Parse(node.ChildNodes.Item(2).InnerText);
			
			string Ans1 =node.ChildNodes.Item(3).InnerText;
			string Ans2 =node.ChildNodes.Item(4).InnerText;
			string Ans3 =node.ChildNodes.Item(5).InnerText;
			string Ans4 =node.ChildNodes.Item(6).InnerText;
			
			questions[k1]=new Question(quesno,para,ans,Ans1,Ans2,Ans3,Ans4);
			k1++;
		}


		

		
		tyre1 = GameObject.Find("/Car_01/tyres/TyreLeft_Down");
		tyre2 = GameObject.Find("/Car_01/TyreLeft_up");
		tyre3 = GameObject.Find("/Car_01/TyreRight_down");
		tyre4 = GameObject.Find("/Car_01/TyreRight_up");
		
// Two pickups at fixed spots, parented to this object so they turn with it, hidden along with
// their halos until fuel drops below 0.5.
fuelbox1 = (Transform)Instantiate(fuelbox, new Vector3(3.25f,5f,-82.13f),Quaternion.identity);
		fuelbox1.parent =transform;
		
		fuelbox1.renderer.enabled =false;
		halo1 = (Behaviour)fuelbox1.GetComponent("Halo");
		halo1.enabled =false;
		

fuelbox2 = (Transform)Instantiate(fuelbox, new Vector3(3.25f,5,82.4f),Quaternion.identity);	
		fuelbox2.parent =transform;
		
		fuelbox2.renderer.enabled =false;
		halo2 = (Behaviour)fuelbox2.GetComponent("Halo");
		halo2.enabled =false;
		
		
		// Random.Range with ints excludes the upper bound, so the index is always inside the list.
		int ndx = UnityEngine.Random.Range(0,currlist.Count);
		qno= currlist[ndx];
	
	}


	
	
int  quesindex()
	{
		for (int i = 0;i<qindex.Length;i++)
		{
			
			if(qindex[i]!=-1)
				
				return i;
		}
		return -1;
	}
	
/// <summary>
/// Opens the pause dialog; with timeScale 0, deltaTime is 0, so Update's movement and fuel drain
/// stop while OnGUI keeps drawing the dialog.
/// </summary>
void CreateYesNoDialog()
	{ 
		AudioListener.pause =true;
		AudioListener.volume =0.0f;
		pause=true;
		Time.timeScale=0;
		

	}
	
	
void executecarloop()
{
		if(loopcar2)//don't remove the flag
		{
		// Cleared before sending, so Car2Loop goes to car_02 on the first rotstart frame only, not
		// on every later frame.
		loopcar2=false;
		car02.SendMessage("Car2Loop");//repeated behaviour of 2nd Car
		
		}
		
}	
	
	void Update () 
	{			
	
if(fuel<0.5)
{

		fuelbox1.renderer.enabled =true;

		fuelbox2.renderer.enabled =true;
		halo1.enabled =true;
		halo2.enabled =true;
}
	
	if(Input.GetKey(KeyCode.Escape))
		{
			BackButtonLevelHandle.BackButtonClick =true;
			CreateYesNoDialog();
		}
		
		
		if(movstart)
		{
				
			if(car01.audio.time > 7.0f)
			{
			
			
				car01.audio.time =0;
			}
			
			
			// car_01 starts at 0.193 and moves 0.016 per second, so it passes 0.2 after about 0.44
			// seconds and the rotating phase begins.
			if( pathPosition1>0.2f)
			{
				movstart=false;
				rotstart = true;
			}
		
			
			pathPosition2 += a * Time.deltaTime;
		
			coordinateonpath2 = iTween.PointOnPath(controlPath2,pathPosition2);
		
			iTween.MoveUpdate(car02,iTween.Hash("position", coordinateonpath2, "time", Time.deltaTime,"orienttopath", true));
			
			
			pathPosition1 +=0.8f*a * Time.deltaTime;
		
			coordinateonpath1 = iTween.PointOnPath(controlPath1,pathPosition1);
		
			iTween.MoveUpdate(car01,iTween.Hash("position", coordinateonpath1, "time", Time.deltaTime,"orienttopath", true));
			
		}
		
		
		// Thresholds are 250 for level 1, rising 50 per level to 450; at 10 points per right
		// answer, level 1 needs 25 correct answers before time runs out.
		if(Sec>=leveltime||fuel<=0)
		{
			//When the Level passes The Correct Conditions , The game proceeds towards Level 2, Level 3 And So on
			if(level.Levelno==1&&level.score>=250)
			{
				//Till the level passed over the timer , Continue
				PlayerPrefs.SetInt("locked2",1);
				
				
				Application.LoadLevel(1);
				
				level.levelCleared = true;
			}
			
			else if(level.Levelno==2&&level.score>=300)
			{
				//Till the level passed over the timer , Continue
				PlayerPrefs.SetInt("locked3Level",1);
				
				Application.LoadLevel(1);
				
				level.levelCleared = true;
			}
			else if(level.Levelno==3&&level.score>=350)
			{
				//Till the level passed over the timer , Continue
				PlayerPrefs.SetInt("locked4Level",1);
				
				Application.LoadLevel(1);
				
				level.levelCleared = true;
			}
			else if(level.Levelno==4&&level.score>=400)
			{
				//Till the level passed over the timer , Continue
				PlayerPrefs.SetInt("locked5Level",1);
				
				Application.LoadLevel(1);
				
				level.levelCleared = true;
			}
			else if(level.Levelno==5&&level.score>=450)
			{
				//Till the level passed over the timer , Continue
				Application.LoadLevel(1);
				
				level.levelCleared = true;
			
			}
			else{
				level.levelCleared=false;
				Application.LoadLevel(1);
			
			}
		}
		if(rotstart&&fuel>=0)//After the animation Counter of the interval
		{
			
			// After the swap the clip name no longer matches clipname, so the swap and restart
			// happen once.
			if(car01.audio.clip.ToString().Equals(clipname))
			{
				car01.audio.clip = clip2;
				
				car01.audio.time=0;
				
						car01.audio.Play();
				
			}
			
			
			if(car01.audio.time>9.0f)
			{
				car01.audio.time=0;
				
				car01.audio.pitch = 1.0f;
			}

	

			
			// Starting from 10, speed rises about 5.5 per second below 20 and 4.5 per second from
			// 20 to 25, then hovers near 25 as the two pulls alternate.
			if(playerSpeed>termV)
			{
				playerSpeed-=0.5f*Time.deltaTime;
			}
			else if(playerSpeed<termV)
			{
				playerSpeed+=0.5f*Time.deltaTime;
			}
			
			
			// Counts from 3 seconds after scene load and is refreshed only while rotstart is set.
			Sec = (int)(Time.timeSinceLevelLoad-3);//The Counter of Time For the Level Plays
			

			
			// Drains only inside (0, 1]; a pickup that lifts fuel above 1 is clamped back to 1 on
			// that frame.
			if(fuel>0)
			{
				
				if(fuel<=1)

				{				
					fuel-=fuelLoss*Time.deltaTime;
					
					fuel1-= fuelLossNew*Time.deltaTime;
				}
				
				else if(fuel> 1)
				{
					fuel=1 ;
				}
				
			}
			
			transform.Rotate(0,playerSpeed*Time.deltaTime,0);//MOrement of the Tyres
			
			tyre1.transform.Rotate(10000.0f*Time.deltaTime*playerSpeed,0,0);

			tyre2.transform.Rotate(10000.0f*Time.deltaTime*playerSpeed,0,0);

			tyre3.transform.Rotate(10000.0f*Time.deltaTime*playerSpeed,0,0);

			tyre4.transform.Rotate(10000.0f*Time.deltaTime*playerSpeed,0,0);
			
			
			executecarloop();//car with the slow and fast repeated
			
			
			
			if(playerSpeed>30)
			{
				playerSpeed-=5*Time.deltaTime;

			}
			
			if(playerSpeed<25)
			{
				playerSpeed+=5*Time.deltaTime;
			}
			
		}
		
	}
	
	
	void OnGUI () 
	{
		
		if(GUI.Button(new Rect(Screen.width - 224,Screen.height - 75,75,75),string.Empty, BackButton))
		{
			
			BackButtonLevelHandle.BackButtonClick =true;
			CreateYesNoDialog();
		
		}
		
		// Ignored while the dialog is open; the Back button above still works.
		if(GUI.Button(new Rect(Screen.width - 112,Screen.height - 75,75,75),string.Empty, HomeButton)&&!pause)
		{
			
			audio.Stop();
			audio.clip = ButtonBannerSound;
			audio.Play();
			
			Invoke("loadLevel",0.3f);
		
			
		}
		
		
		if(CountDown>0)
		{
			
			GUI.Label(new Rect(Screen.width/2 -75,100,150,100),CountDown.ToString(),mystyle);
		}
		
		
		else if(rotstart)
		{
			if(level.Levelno==1)
			{
				GUI.Label(new Rect(50,50,50,50),"Level "+level.Levelno.ToString(),levelone);
			}
			
			else if(level.Levelno==2||level.Levelno==3||level.Levelno==4||level.Levelno==5)
			{
				
				GUI.Label(new Rect(50,50,50,50),"Level "+level.Levelno.ToString(),leveltwo);
			}
			
					
				
			GUI.Label(new Rect(240,607 ,450,320),ButtonTextureBack,GUIStyle.none);
			
			
			
			
			GUI.Label(new Rect(15,22,176,28),string.Empty,mystyle2);
			
			
			// The clock is formatted by hand using Sec % 60 for seconds: Sec 75 shows 1:15 and Sec
			// 125 shows 2:05.
			if(Sec<10)
			{
			
			GUI.Label(new Rect(825,15,50,50),"00:0"+Sec.ToString(),mystyle3);
			
			}
			
			else if(Sec>=10&&Sec<60)
			{
			GUI.Label(new Rect(825,15,50,50),"00:"+Sec.ToString(),mystyle3);
			}
			
			
			else if(Sec%60<10&&Sec>=60&&Sec<120)
			{
			GUI.Label(new Rect(825,15,50,50),"1:0"+((Sec%60)).ToString(),mystyle3);
			}
			else if(Sec%60>=10&&Sec>=60&&Sec<120)
			{
			GUI.Label(new Rect(825,15,50,50),"1:"+((Sec%60)).ToString(),mystyle3);
			}
			else if(Sec>=120&&Sec<130)
			{
			GUI.Label(new Rect(825,15,50,50),"2:0"+((Sec%60)).ToString(),mystyle3);
			}
			else if(Sec>=130)
			{
			GUI.Label(new Rect(825,15,50,50),"2:"+((Sec%60)).ToString(),mystyle3);
			}
			
			
			if(fuel>1)
			{
			fuel= 1 ;
			}
			// Width is 153 pixels times fuel1, so the bar shrinks as the level time runs out.
			GUI.Label(new Rect(27,29,153*fuel1,12),string.Empty,mystyle4);
			
			GUI.Label(new Rect(400,605,150,100),questions[qno].para,mystyle5);
			
			
			 // Once any answer flag is set, all four buttons stop reacting, and the chosen cell is
			 // redrawn as a label styled tex2 when right or tex3 when wrong until next runs.
			 if(one)
			{
				
				if(questions[qno].CorrectAns==1)
				{
					
				
					
					GUI.Label(new Rect(277,675,80,75),questions[qno].AnsA,tex2);
					CORRECT=true;
					// OnGUI runs several times per frame, so this Invoke is queued again on each
					// pass while the flag is set; the CancelInvoke in next drops the extras.
					Invoke("next",0.1f);
					
					
				}
				
				else
				{
					
					
					
					GUI.Label(new Rect(277,675,80,75),questions[qno].AnsA,tex3);
					Invoke("next",0.1f);
				}

			}
			else if(GUI.Button(new Rect(277,675,80,75),questions[qno].AnsA,tex1)&&!pause&&!(one||two||three||four))
			{
				Debug.Log(audio2);
				
				one = true;
				
				Debug.Log(audio2.clip);
			}
			
			
			
			if(two)
			{
				
				if(questions[qno].CorrectAns==2)
				{
					
					
					GUI.Label(new Rect(377,675,80,75),questions[qno].AnsB,tex2);
					CORRECT=true;
					Invoke("next",0.25f);
					
					
				}
				
				else
				{

					
					GUI.Label(new Rect(377,675,80,75),questions[qno].AnsB,tex3);
					Invoke("next",0.25f);

					
				}

			}
			else if(GUI.Button(new Rect(377,675,80,75),questions[qno].AnsB,tex1)&&!pause&&!(one||two||three||four))
			{
				Debug.Log(audio2);
				
				two = true;
				
				Debug.Log(audio2.clip);
			}
			
			
			
			if(three)
			{
				
				if(questions[qno].CorrectAns==3)
				{
					
					
					
					GUI.Label(new Rect(477,675,80,75),questions[qno].AnsC,tex2);
					CORRECT=true;
					Invoke("next",0.25f);
					
					
				}
				
				else
				{
					
					
					
					GUI.Label(new Rect(477,675,80,75),questions[qno].AnsC,tex3);
					Invoke("next",0.25f);
					
					
				}

			}
			else if(GUI.Button(new Rect(477,675,80,75),questions[qno].AnsC,tex1)&&!pause&&!(one||two||three||four))
			{
				Debug.Log(audio2);
				
				three = true;

				
				Debug.Log(audio2.clip);
			}
			
			
			
			if(four)
			{
				
				if(questions[qno].CorrectAns==4)
				{
					
					
					CORRECT=true;
					
					
					GUI.Label(new Rect(577,675,80,75),questions[qno].AnsD,tex2);
					Invoke("next",0.25f);
					
				}
				
				else
				{
					
					GUI.Label(new Rect(577,675,80,75),questions[qno].AnsD,tex3);
					
					Invoke("next",0.25f);
				}

			}
			else if(GUI.Button(new Rect(577,675,80,75),questions[qno].AnsD,tex1)&&!pause&&!(one||two||three||four))
			{
				Debug.Log(audio2);
				
				four = true;

				
				Debug.Log(audio2.clip);
			}
			
			
			CountFinish= false;
			
		}
		
		
		
			// OnGUI keeps running at timeScale 0, so the dialog stays usable while the game is
			// frozen.
			if(pause)
			{
				// Set by No on level 1, so the load happens on the next OnGUI pass.
				if(noclick)
				{
					Time.timeScale = 1;
					Application.LoadLevel(2);
				}
				
				if(!noclick)
				{
					GUI.Label(new Rect(Screen.width/2-170,Screen.height/2-50,350,125),string.Empty,texBack);

				if(GUI.Button(new Rect(Screen.width/2-115,Screen.height/2+40,90,90),string.Empty,texYes))
				{
					audio2.Stop();
		 			 		audio2.clip = ButtonBannerSound;
					audio2.PlayOneShot(ButtonBannerSound);		
					AudioListener.pause =false;
					AudioListener.volume =1.0f;
					car01.audio.Play();
					
					pause=false;
					
					Time.timeScale = 1;
					
				}
					// timeScale is restored before loading scene 2, because it carries over into
					// the next scene.
					if(GUI.Button(new Rect(Screen.width/2+40,Screen.height/2+40,90,90),string.Empty,texNo))
					{
					audio2.Stop();
					audio2.clip = ButtonBannerSound;
					audio2.PlayOneShot(ButtonBannerSound);
						if(level.Levelno==1)
						{
						noclick = true;
						}
						else
						{
						Time.timeScale = 1;
						Application.LoadLevel(2);
						}
					}
				
				}
			}
			
			
	}
	
	void next()
	{
		
		Debug.Log(qno);	
		
		// Moves the answered index out of the pool so it is not drawn again until the pool
		// refills.
		exhlist.Add(qno);
		currlist.Remove(qno);
		
		if(CORRECT)
		{

		
		audio2.Stop();
		audio2.clip = rightClip;
		audio2.Play();
			
			level.score+=10;
			
			level.CorrectAnswer++;
			
			car02.SendMessage ("decelback");
			
			playerSpeed+=0.1f;
			CancelInvoke();
			
		}
		
		else
		{

			audio2.Stop();
			audio2.clip = wrongClip;
			audio2.PlayOneShot(wrongClip);
			
			level.WrongAnswer++;
			
			CancelInvoke();
			
			car02.SendMessage("forward");

		}
		
		prevRandom1 = qno;

		// Once all 70 are used, both lists reset to the full 0–69 pool.
		if(currlist.Count == 0)
		{
			exhlist.Clear();
			currlist.Clear();
			
			for(int i=0;i<70;i++)
			{
				currlist.Add(i);
				Debug.Log(currlist[i]);
			}
		}
		// Flags are cleared after the draw so the buttons accept the next answer.
		qno=currlist[UnityEngine.Random.Range(0,currlist.Count)];
		
		
		one=false;
		two=false;
		three=false;
		four=false;
		CORRECT=false;
	}
	
	 void Counting()
	{
	// This is the fourth call; it stops the repetition, places both cars at their start points and
	// begins the drive.
	if(CountDown==0)
	{
	
		CancelInvoke();
		
		pathPosition1= 0.193f;
		
		pathPosition2 = 0.26f;
		
		movstart=true;
		
		CountFinish=false;
	}
	else
	{
		CountDown--;
	}
	}
	
	void Car2Loop()
	{
	
		// Range with ints yields -10 to 9, so 9 of 20 values (45%) send forward and the rest send
		// decelback.
		if(UnityEngine.Random.Range(-10,10)>0)
		{
			car02.SendMessage("forward");

		}
		else{
			car02.SendMessage("decelback");
			
			
		}
	
	}
	void fuelMaintainInGame()
	{
		
	}
	
	void loadLevel()
	{
		
		Application.LoadLevel(0);
	}
	
}
