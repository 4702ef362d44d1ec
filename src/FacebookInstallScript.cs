using UnityEngine;

public class FacebookInstallScript : MonoBehaviour {
	
	// Use this for initialization
	
	void Awake(){}
	
	void Start () {
		FB.ActivateApp();
	}
	
}
