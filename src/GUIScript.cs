using UnityEngine;

public class GUIScript : MonoBehaviour {
	
	public GUIStyle btnstyle1;

	// Use this for initialization
	void Start () {
	
	}
	
	 void Update () {
	
	}
}
