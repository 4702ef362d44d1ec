/*
 * Runs the result screens and the loading bar between levels, reading the persistent Level object
 * found by name. In scene 1 it shows the score and the correct and wrong counts. In scene 5 it
 * offers a restart from level 1 or a return home. In other scenes it shows a failed or cleared
 * panel for levels up to 5, with zero to three stars by score and buttons to replay, go home or
 * continue. Buttons that load scene 4 set load, so Update grows perc and OnGUI draws a progress
 * bar with the level number over a cover texture.
 */
using UnityEngine;

public class LevelSet : MonoBehaviour
{
	public GUIStyle mystyle;
	public Level level;
	public GUIStyle mystyle2;
	public GUIStyle mystyle3;
	public GUIStyle mystyle4;
	public GUITexture leveltext;
	public Texture2D tex1;
	public Texture2D tex2;
	public Texture2D tex3;
	public Texture2D tex4;
	public GUIStyle tex9;
	public GUIStyle tex10;
	public GUIStyle str;
	 /// <summary>
	 /// Starts at 1 and becomes 2 on the first result pass, so the fail or clear sound plays once
	 /// per scene rather than every frame.
	 /// </summary>
	 private int x = 1;
	private bool load = false;
	/// <summary>
	/// Fraction of the bar that is filled; starts at 0 and grows only while load is true.
	/// </summary>
	private float perc;
	public GUIStyle levelone;
	public GUIStyle leveltwo;
	private bool pause = false;
	public GUIStyle texBack;
    public GUIStyle texYes;
    public GUIStyle texNo;
    public AudioClip clip1;
	public AudioClip clip2;
	public AudioClip clip3;
	public AudioSource audio2;
	// Use this for initialization
	void Start ()
	{	
	x = 1 ;
	mystyle2.fontSize = 35;
	 audio2 = gameObject.AddComponent("AudioSource") as AudioSource;
	Screen.SetResolution(1024,768, true);
Screen.orientation = ScreenOrientation.Landscape ;
		// Both lookups need objects with these exact names; the watermark's GUITexture shows tex3
		// when the level was not cleared and tex2 when it was.
		GameObject levelObject = GameObject.Find("Level");
		level  = levelObject.GetComponent<Level>();
		GameObject watermark = GameObject.Find("UnityWatermark-small");
		leveltext = watermark.GetComponent<GUITexture>();
		levelone.fontSize =27;
			levelone.normal.textColor = Color.yellow;
		levelone.fontSize =27;
			leveltwo.normal.textColor = Color.yellow;
		}
	
	// Update is called once per frame
	void Update ()
	{	if (Input.GetKey (KeyCode.Escape))
	{Application.LoadLevel(3) ;}
		// Adds 0.055 per frame, so from 0 the 19th step gives 1.045. The next frame sets it to 1,
		// and after that it moves between 1 and 1.055, keeping the bar about full.
		if (load == true)
		{if (perc > 1)
		perc = 1;
		else
		perc+=0.055f;}
		
	}
	void OnGUI()
	{	levelone.fontSize =27;
	levelone.fontSize =27;
		// Scene 1 only shows the numbers; its buttons are drawn in the else branch below.
		if (Application.loadedLevel == 1)
		{	GUI.Label(new Rect((Screen.width/2 -130),115,300,300),"SCORE",mystyle2);
			GUI.Label(new Rect((Screen.width/2+48),115,300,300),": " + level.score.ToString(),mystyle2);
			GUI.Label(new Rect((Screen.width/2 -130),160,300,300),"CORRECT",mystyle2);
			GUI.Label(new Rect((Screen.width/2+48),160,300,300),": "+ level.CorrectAnswer,mystyle2);
			GUI.Label(new Rect((Screen.width/2 -130),210,300,300),"WRONG",mystyle2);
			GUI.Label(new Rect((Screen.width/2+48),210,300,300),": "+ level.WrongAnswer,mystyle2);}
		// Restart sets Levelno back to 1 before loading scene 4, so the loading label reads Level
		// 1; Home loads scene 0 synchronously.
		if (Application.loadedLevel ==5)
		{	if (GUI.Button(new Rect((Screen.width*3)/4,Screen.height -78, 78,78),"",mystyle3))
			{	audio.Stop();
				audio.clip = clip3;
				audio.Play();
				level.Levelno = 1;
				load = true;
				Application.LoadLevelAsync(4);}
			if (GUI.Button(new Rect(((Screen.width*3)/4) +100,Screen.height -78, 78,78),"",mystyle4))
			{	audio.Stop();
				audio.clip = clip3;
				audio.Play();
				Application.LoadLevel(0);}}
		else
		{
		// Levelno becomes 6 only when moving on from level 5, and with that value no result panel
		// is drawn.
		if (level.Levelno <= 5)
		{
			// Failed result: the retry button loads scene 4 with Levelno unchanged, and home loads
			// scene 0 asynchronously.
			if (!level.levelCleared)
			{	if (x ==1)
				{ x = 2;
					
					audio.Stop();
					audio.clip = clip1;
					audio.Play();}
				leveltext.texture = tex3;
				if (GUI.Button(new Rect(Screen.width -150,Screen.height -78, 78,78),"",mystyle3))
				{	audio.Stop();
					audio.clip = clip3;
					audio.Play();
					load = true;
					Application.LoadLevelAsync(4);}
				if (GUI.Button(new Rect(Screen.width -300,Screen.height -78, 78,78),"",mystyle4))
				{	audio.Stop();
					audio.clip = clip3;
					audio.Play();
					Application.LoadLevelAsync(0);}}
			else
			if (level.levelCleared)
			{	if (x ==1)
				{ x = 2;
					audio.Stop();audio.clip = clip2;
					audio.Play();}
				// Star thresholds rise by 50 per level from a base of 200 + 50 × level. For level
				// 1 that gives one star for 250–300, two for 301–350 and three above 350; for
				// level 5 it gives 450–500, 501–550 and above 550. A score below the base shows no
				// stars.
				if (level.Levelno == 1)
				{	leveltext.texture = tex2;	
					if (level.score >= 250 && level.score <= 300)
					{	GUI.Label(new Rect(480,280,60,60),"",str);}
					else
						if (level.score > 300 && level.score <= 350)
					{	GUI.Label(new Rect(450,280,60,60),"",str);
					GUI.Label(new Rect(510,280,60,60),"",str);} 
					else
						if (level.score > 350)
					{	GUI.Label(new Rect(415,280,60,60),"",str);
					GUI.Label(new Rect(475,280,60,60),"",str);
					GUI.Label(new Rect(535,280,60,60),"",str);}
					}
				if (level.Levelno == 2)
				{	leveltext.texture = tex2;	
					if (level.score >= 300 && level.score <= 350)
					{	GUI.Label(new Rect(480,280,60,60),"",str);}
					else
						if (level.score > 350 && level.score <= 400)
					{	GUI.Label(new Rect(450,280,60,60),"",str);
					GUI.Label(new Rect(510,280,60,60),"",str);} 
					else
						if (level.score > 400)
					{	GUI.Label(new Rect(415,280,60,60),"",str);
					GUI.Label(new Rect(475,280,60,60),"",str);
					GUI.Label(new Rect(535,280,60,60),"",str);}
					}
				if (level.Levelno == 3)
				{	leveltext.texture = tex2;
				
					if (level.score >= 350 && level.score <= 400)
					{	GUI.Label(new Rect(480,280,60,60),"",str);}
					else
						if (level.score > 400 && level.score <= 450)
					{	GUI.Label(new Rect(450,280,60,60),"",str);
					GUI.Label(new Rect(510,280,60,60),"",str);} 
					else
						if (level.score > 450)
					{	GUI.Label(new Rect(415,280,60,60),"",str);
					GUI.Label(new Rect(475,280,60,60),"",str);
					GUI.Label(new Rect(535,280,60,60),"",str);}
					}
				if (level.Levelno == 4)
				{	leveltext.texture = tex2;
					if (level.score >= 400 && level.score <= 450)
					{	GUI.Label(new Rect(480,280,60,60),"",str);}
					else
						if (level.score > 450 && level.score <= 500)
					{	GUI.Label(new Rect(450,280,60,60),"",str);
					GUI.Label(new Rect(510,280,60,60),"",str);} 
					else
						if (level.score > 500)
					{	GUI.Label(new Rect(415,280,60,60),"",str);
					GUI.Label(new Rect(475,280,60,60),"",str);
					GUI.Label(new Rect(535,280,60,60),"",str);}
					}
				if (level.Levelno == 5)
				{	leveltext.texture = tex2;
					if (level.score >= 450 && level.score <= 500)
					{	GUI.Label(new Rect(480,280,60,60),"",str);}
					else
						if (level.score > 500 && level.score <= 550)
					{	GUI.Label(new Rect(450,280,60,60),"",str);
					GUI.Label(new Rect(510,280,60,60),"",str);} 
					else
						if (level.score > 550)
					{	GUI.Label(new Rect(415,280,60,60),"",str);
					GUI.Label(new Rect(475,280,60,60),"",str);
					GUI.Label(new Rect(535,280,60,60),"",str);}
					}
					
					
				// Replay keeps Levelno, so scene 4 starts the same level again.
				if (GUI.Button(new Rect(Screen.width -300,Screen.height -78, 78,78),"",mystyle3))
				{	audio.Stop();
					audio.clip = clip3;
					audio.Play();
					load = true;
					Application.LoadLevelAsync(4);}
				if (GUI.Button(new Rect(Screen.width -450,Screen.height -78, 78,78),"",mystyle4))
				{	audio.Stop();
					audio.clip = clip3;
					audio.Play();
					Application.LoadLevel(0);}
				// Continue: Levelno 1 to 4 goes up by one and loads scene 4; at 5 it becomes 6 and
				// loads scene 5. Load is set in both cases, but the bar below is drawn only for
				// Levelno up to 5.
				if (GUI.Button(new Rect(Screen.width -150,Screen.height -78, 78,78),"",mystyle))
				{	audio.Stop();
					audio.clip = clip3;
					audio.Play();
					load = true ;
					if (level.Levelno <5)
					{level.Levelno ++;
					Application.LoadLevelAsync(4);}
					else
					if (level.Levelno == 5)
					{level.Levelno ++;
					Application.LoadLevelAsync(5);}}}
				
		}}
		// Draws the cover (tex4), the frame (tex9) and a fill (tex10) that is 304 × perc pixels
		// wide, so perc 0.5 gives 152 px. Level 1's label uses the levelone style and levels 2 to
		// 5 use leveltwo.
		if (load == true)
		{if (level.Levelno <= 5)
		{GUI.DrawTexture(new Rect(0,0,1024,768),tex4);
		
			GUI.Label(new Rect(345,Screen.height/2,325,31),"",tex9);
			GUI.Label(new Rect(354,Screen.height/2 + 11,304*perc,11),"",tex10);}
		
		if (level.Levelno ==1 )
				GUI.Label(new Rect(Screen.width/2 - 35,Screen.height/2 - 40,50,50),"Level " + level.Levelno.ToString(),levelone);
			if (level.Levelno ==2 )
				GUI.Label(new Rect(Screen.width/2 - 35,Screen.height/2 - 40,50,50),"Level " + level.Levelno.ToString(),leveltwo);
		if (level.Levelno ==3 )
				GUI.Label(new Rect(Screen.width/2 - 35,Screen.height/2 - 40,50,50),"Level " + level.Levelno.ToString(),leveltwo);
		if (level.Levelno ==4 )
				GUI.Label(new Rect(Screen.width/2 - 35,Screen.height/2 - 40,50,50),"Level " + level.Levelno.ToString(),leveltwo);
		if (level.Levelno ==5 )
				GUI.Label(new Rect(Screen.width/2 - 35,Screen.height/2 - 40,50,50),"Level " + level.Levelno.ToString(),leveltwo);
				}}
	void loadLevel()
	{	Application.LoadLevel(5);
	}
}
