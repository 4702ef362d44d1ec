using UnityEngine;

public class guiichech : MonoBehaviour {
	
	
	
	
	// Use this for initialization
	void Start () {
		
		
	}	
	
}
