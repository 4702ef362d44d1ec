/*
 * Makes its object flash on and off and, once the level has run for three seconds, creep along a
 * named iTween path. It wraps back to the start of the path after reaching the end.
 */
using UnityEngine;

public class Blink : MonoBehaviour {
	int i=0;
	
	Vector3 coordinateOnPath;
	float pathPosition = 0;
	Vector3[] controlPath ;
	float playerSpeed = 0.05f;
	// Use this for initialization
	void Start () {
		controlPath = iTweenPath.GetPath("New Path 4");
	}
	
	// Update is called once per frame
	void Update () {
		
		if(pathPosition >=1){
			pathPosition = 0;
		}
		
		i++;
		// Visibility toggles every 21 frames, so the blink rate depends on frame rate rather than
		// time.
		if(i>20)
		{
			if(renderer.enabled)
				renderer.enabled=false;
			else
				renderer.enabled=true;
			i=0;
		}
		
		if(Time.timeSinceLevelLoad >3 ){ 
			
			pathPosition += playerSpeed * Time.deltaTime;
			coordinateOnPath = iTween.PointOnPath(controlPath, pathPosition);
			iTween.MoveUpdate(gameObject, iTween.Hash("position", coordinateOnPath, "time", Time.deltaTime,"orienttopath",true, "easetype", iTween.EaseType.linear));
		}
	
	}
}
