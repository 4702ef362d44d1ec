/*
 * Draws a styled sound button and a Back button; only Back has an effect, loading scene 2.
 */
using UnityEngine;

public class Sound : MonoBehaviour {
	
	public GUIStyle mystyle;
	public GUIStyle mystyle2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI(){
		if(GUI.Button(new Rect(200, 100, 200, 200),string.Empty,mystyle)) 
		{

		}
		if(GUI.Button(new Rect(300, 400, 200, 100),"Back",mystyle2)) 
		{
			Application.LoadLevel(2);
			
		}
    }
}
