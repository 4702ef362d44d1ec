/*
 * Sets a 768×1024 full-screen resolution and landscape orientation when its scene starts.
 */
using UnityEngine;

public class ScreenSet : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Screen.SetResolution(768, 1024, true);
		Screen.orientation = ScreenOrientation.Landscape;
		
	}
	
	// Update is called once per frame
	void Update () {
		}
}
