using UnityEngine;


public class BackButtonLevelHandle : MonoBehaviour {

	public static bool BackButtonClick =false;
	// Use this for initialization
	void Start () {
	
	}
	

}
