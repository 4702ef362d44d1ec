using UnityEngine;

public class GamePlay : MonoBehaviour {

	public GUIStyle mystyle;
	public GUIStyle mystyle2;
	
	public AudioClip clip1;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		

	}
	void OnGUI()
	{
	}
	void loadLevel()
	{
		Application.LoadLevel(0);
	}
	
}
