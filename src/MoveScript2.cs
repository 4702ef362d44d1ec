/*
 * Runs one timed quiz-race level: after a three-second countdown the car follows the iTween path
 * "New Path 2" while four-choice questions from an XML text resource are shown. Start picks the
 * paint, the time limit and the question file, loads the questions and starts Counting. Update
 * moves the speed, fuel and path position, while OnGUI draws the HUD and the question. A picked
 * answer schedules next, which adjusts termV. Passing the time limit loads the next scene.
 */
using UnityEngine;
using System.Xml;

using System.IO;
public class MoveScript2 : MonoBehaviour {
		private int CountDown=3;
	private float pathPosition; 
	private Vector3[] controlPath; 
	private Vector3 coordinateOnPath; 
	/// <summary>
	/// Path fraction covered per second: at 0.01 one lap takes 100 seconds.
	/// </summary>
	private float playerSpeed=0.01f;
	public bool CountFinish=true;
	float a=0.06f;
	public float termV=0.01f;
	/// <summary>
	/// Starts full at 1; with fuelLoss 0.02 per second a full tank lasts 50 seconds of driving.
	/// </summary>
	public float fuel=1;
	public float fuelLoss=0.02f;
	private GameObject tyre1;
	private GameObject tyre2;
	private GameObject tyre3;
	private GameObject tyre4;
	public Texture tex;
	public GUIText Count2;
	
	public GUIContent content;
	public Transform prefab;
	
	public GUIStyle mystyle;
	public GUIStyle mystyle2;
	public GUIStyle mystyle3;
	public GUIStyle mystyle4;
	public GUIStyle mystyle5;
	public bool LEVEL1;
	public bool LEVEL2;
	public Object LEVEL;
	
	public int Sec;
	private Question[] questions;
	public GUIStyle tex1;
	public GUIStyle tex2;
	public GUIStyle tex3;
	
	bool one;
	bool two;
	bool three;
	bool four;
	int qno;
	bool CORRECT;
	int leveltime;
	LevelGlobal levelglobal;
	string filename;
	public Level level;

	
	public Material[] green;
	public Material[] orange;
	public Material[] violet;
	public Material[] black;
	public Material[] red;
	public Car car;
	void Start () {
		GameObject levelObject=GameObject.Find("Level");
		level=levelObject.GetComponent<Level>();
		
		GameObject carSelect=GameObject.Find("CarSelect");
		car=carSelect.GetComponent<Car>();
		
		
		GameObject carBody =GameObject.Find("Car_body");
		
		Renderer rend= carBody.GetComponent<Renderer>();
		
		
		// The first colour flag that is set wins; if none is set, the body keeps its materials.
		if(car.CarGreen)
		{
			rend.materials=green;
		}
		else if(car.CarBlack){
			rend.materials=black;
			
		}
		else if(car.CarOrange){
			rend.materials=orange;

		}
		else if(car.CarViolet){
			rend.materials=violet;
			
		}
		else if(car.CarPink){
			rend.materials=red;
			
		}
		
		if(level.Levelno==1){
			leveltime=90;
			filename="questions";
		}
		else if(level.Levelno==2){
			leveltime=120;
			filename="questions2";
		}
	
		
		levelglobal=new LevelGlobal();
		
		Screen.SetResolution(1024, 768, true);
		Screen.orientation = ScreenOrientation.Landscape;
		// There is fixed room for 73 questions, as FlScript keeps, so the resource must list no more.
		questions =new Question[73];
		
		TextAsset txtAsset = (TextAsset)Resources.Load(filename, typeof(TextAsset));
		
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.Load(new StringReader(txtAsset.text));
		
		XmlNodeList nodes = xmlDoc.SelectNodes("/Level1/question");
		int i=0;
		foreach(XmlNode node in nodes)
		{
			// Child elements are read by position: number, text, correct answer 1–4, then answers
			// A to D.
			int qno =int.Parse(node.ChildNodes.Item(0).InnerText);
			string para=node.ChildNodes.Item(1).InnerText;
			int res=int.Parse(node.ChildNodes.Item(2).InnerText);
			string ansA=node.ChildNodes.Item(3).InnerText;
			string ansB=node.ChildNodes.Item(4).InnerText;
			string ansC=node.ChildNodes.Item(5).InnerText;
			string ansD=node.ChildNodes.Item(6).InnerText;
			questions[i] = new Question(qno,para,res,ansA,ansB,ansC,ansD);
			i++;
			
		}
		mystyle.normal.textColor = Color.yellow;
		mystyle3.normal.textColor = Color.yellow;
		mystyle5.normal.textColor = Color.yellow;
		controlPath=  iTweenPath.GetPath("New Path 2");
		// The first tick comes at one second, then one each second: 3→2→1→0 by about three seconds
		// in.
		InvokeRepeating("Counting",1,1);

		tyre1 = GameObject.Find("/Car_01/tyres/TyreLeft_Down");
	
		tyre2 = GameObject.Find("/Car_01/TyreLeft_up");
		tyre3 = GameObject.Find("/Car_01/TyreRight_down");		
		tyre4 = GameObject.Find("/Car_01/TyreRight_up");
		
		tex1.normal.textColor = Color.white;
		
		tex2.normal.textColor = Color.white;
		
		tex3.normal.textColor = Color.white;
		
	}

	
	void OnGUI()
	{GUI.depth=0;
		
		
		
		if(CountDown>0)
		{
			GUI.Label(new Rect(Screen.width/2-75,100f,150,100),CountDown.ToString(),mystyle);
		}
		else{
			
			GUI.Label(new Rect(5f,0f,176f,28f),string.Empty,mystyle2);
			
			GUI.Label(new Rect(870f,0f,50,50),Sec.ToString()+":00",mystyle3);
			GUI.Label(new Rect(17,7,153*fuel,12),string.Empty,mystyle4);
			
			GUI.Label(new Rect(500,0,100f,100),questions[qno].para,mystyle5);
			
			if(one){
				// The picked answer's button becomes a label, styled tex2 if it is right and tex3
				// if it is wrong; until next, the other buttons take no click.
				if(questions[qno].CorrectAns==1){
					GUI.Label(new Rect(500,50,50,50),questions[qno].AnsA,tex2);
					CORRECT=true;
					// OnGUI runs several times per frame, so this queues next repeatedly; next's
					// CancelInvoke drops the extras, so the question advances once, about a second
					// after the pick.
					Invoke("next",1);
					
				}
				else{GUI.Label(new Rect(500,50,50,50),questions[qno].AnsA,tex3);
					Invoke("next",1);
					
					}
				
			}
			else if(GUI.Button(new Rect(500,50,50,50),questions[qno].AnsA,tex1)&&!(one||two||three||four))
			{
				one=true;
				
			}
			if(two){
				if(questions[qno].CorrectAns==2){
					GUI.Label(new Rect(500,90,50,50),questions[qno].AnsB,tex2);
					CORRECT=true;
					Invoke("next",1);
				}
				else{GUI.Label(new Rect(500,90,50,50),questions[qno].AnsB,tex3);
					Invoke("next",1);
					
					}
				
			}
			else if(GUI.Button(new Rect(500,90,50,50),questions[qno].AnsB,tex1)&&!(one||two||three||four))
			{
				two=true;
				
			}
			if(three){
				if(questions[qno].CorrectAns==3){
					GUI.Label(new Rect(500,130,50,50),questions[qno].AnsC,tex2);
					CORRECT=true;
					Invoke("next",1);
				}
				else{GUI.Label(new Rect(500,130,50,50),questions[qno].AnsC,tex3);
					Invoke("next",1);
					
				}
				
			}
			else if(GUI.Button(new Rect(500,130,50,50),questions[qno].AnsC,tex1)&&!(one||two||three||four))
			{
				three=true;
				
			}
			if(four){
				if(questions[qno].CorrectAns==4){
					
					GUI.Label(new Rect(500,170,50,50),questions[qno].AnsD,tex2);
					
					CORRECT=true;
					
					Invoke("next",1);
					
					
				}
				else{
					
					GUI.Label(new Rect(500,170,50,50),questions[qno].AnsD,tex3);
					Invoke("next",1);
					
					}
				
			}
			else if(GUI.Button(new Rect(500,170,50,50),questions[qno].AnsD,tex1)&&!(one||two||three||four))
			{
				four=true;
				
			}
			

			
			
			
			// Every GUI pass after the countdown releases the car, so it need not wait for
			// Counting's last tick.
			CountFinish=false;
			
			
			
			
			
		}
	}
	void next(){
		if(CORRECT){
			// Each correct answer adds 0.05 while termV is under 0.3: from 0.01, six correct
			// answers give 0.31, the ceiling.
			if(termV<0.3){
				termV+=0.05f;
			}
		}
		else
		{
			// A wrong answer costs 0.05 only when the car is going faster than 0.1, and never takes
			// termV below its start of 0.01.
			if(playerSpeed>0.1f&&termV>0.05f){
				termV-=0.05f;
			}
		}
		qno++;
		// After the last loaded question the first comes again.
		if(qno==questions.Length||questions[qno]==null){
			qno=0;
		}
		CancelInvoke();
		one=false;
		two=false;
		three=false;
		four=false;
		CORRECT=false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		Debug.Log(termV);
		
		
		// Subtracting the 3-second countdown makes the timer read 0 as the car is released.
		Sec=(int)Time.timeSinceLevelLoad-3;
		if(!CountFinish){
			if(fuel>0)
			{
				fuel-=fuelLoss*Time.deltaTime;
				if(pathPosition>=1) {
					pathPosition=0;
				}
				// Space adds a each second with no cap; with space released, the speed moves by a
				// per second toward termV from either side, so it hovers around termV.
				if(Input.GetKey("space"))
				{
					
					playerSpeed+=a*Time.deltaTime;
				}
				
				else if(playerSpeed>=termV){
					playerSpeed-=a*Time.deltaTime;

				}
				else if(playerSpeed<termV){
					playerSpeed+=a*Time.deltaTime;
					
				}
				
			}
			else{
				// With an empty tank the car brakes at 3a, 0.18 per second, while the speed stays
				// positive.
				if(playerSpeed>0){
					playerSpeed-=3*a*Time.deltaTime;
				}
			}
			pathPosition += playerSpeed*Time.deltaTime;

			coordinateOnPath = iTween.PointOnPath(controlPath, pathPosition); 	
			iTween.MoveUpdate(gameObject, iTween.Hash("position", coordinateOnPath,"time", Time.deltaTime, "orienttopath", true,"easetype",iTween.EaseType.linear));
			// Tyres turn 10000 × speed degrees per second, e.g. 100 degrees per second at speed
			// 0.01.
			tyre1.transform.Rotate(10000*Time.deltaTime*playerSpeed,0,0);
			
			tyre2.transform.Rotate(10000*Time.deltaTime*playerSpeed,0,0);
			tyre3.transform.Rotate(10000*Time.deltaTime*playerSpeed,0,0);
			
			tyre4.transform.Rotate(10000*Time.deltaTime*playerSpeed,0,0);
		}
		
		// Below level 2, the level number is saved under the PlayerPrefs key Level, Levelno
		// advances and scene 5 loads; otherwise Levelno advances and scene 9 loads.
		if( Sec>leveltime){
			if(level.Levelno<2){
				PlayerPrefs.SetInt("Level",level.Levelno);
				level.Levelno++;
				Application.LoadLevel(5);
			}
			else{
				level.Levelno++;
				Application.LoadLevel(9);
				
				
			}
		}
	}
	void Counting()
	{
		
		if(CountDown==0){
			CancelInvoke();
			CountFinish=false;
		}
		else{
			CountDown--;
		}
		
	}

}

/// <summary>
/// CorrectAns is 1–4 and names which of AnsA to AnsD is right, matching the button numbers OnGUI
/// checks.
/// </summary>
public class Question {
	public int Qno;
	public string para;
	public int CorrectAns;
	public string AnsA;
	public string AnsB;
	public string AnsC;
	public string AnsD;
	
	public Question(int qno,string para,int correctans,string ansa,string ansb,string ansc,string ansd)
	{
		Qno=qno;
		this.para=para;
		CorrectAns=correctans;
		AnsA=ansa;
		AnsB=ansb;
		AnsC=ansc;
		AnsD=ansd;
	}
}

public class LevelGlobal : Object {
	public int levelno;
}
