/*
 * Drives a car along a named iTween path while the linked countdown component's CountFinish flag
 * is unset. Each frame the speed eases toward a target, termV, which a once-a-second timer started
 * two seconds in randomly raises or lowers. The path fraction advances by speed times deltaTime
 * and wraps at 1, and the four tyre objects spin in proportion to speed.
 */
using UnityEngine;

public class Car2Move : MonoBehaviour {
	
	float pathPosition = 0;
	Vector3[] controlPath;
	Vector3 coordinateOnPath;
	

	float playerSpeed = 0.01f;
	

	GameObject  tyre1;
	GameObject  tyre2;
	GameObject  tyre3;
	GameObject  tyre4;
	
	float a = 0.06f;
	public float termV = 0.01f;
	public MoveScript2 b;
	public FlScript f;
	
	
	// Use this for initialization
	void Start (){
		controlPath = iTweenPath.GetPath("New Path 2");
		
		tyre1 = GameObject.Find("/car_02/TyreLeft_Down");
		tyre2=GameObject.Find("car_02/TyreLeft_up");
		tyre3 = GameObject.Find("/car_02/TyreRight_down");
		tyre4=GameObject.Find("/car_02/TyreRight_up");

		InvokeRepeating ("next",2,1);
		
	
	}
	
	void next(){
		// Integer Random.Range excludes the upper bound, giving -10..9, so 14 of 20 draws raise
		// the target. Starting from 0.01, raises stop at 0.31 because 0.26 still passes the check
		// below 0.3.
		if (Random.Range(-10,10)>-5) {
			if (termV<0.3){
				termV = termV+0.05f;
			}
		}
		
		else {
			if (playerSpeed > 0.1f) {
				termV = termV - 0.05f;
			}
		}
		
	}
	
	void Update () {
		if (!b.CountFinish) {
			if(pathPosition >=1){
				pathPosition = 0;
			}
			

			// Speed moves toward termV at 0.06 per second; at 60 fps each step is about 0.001.
			if (playerSpeed > termV) {
				playerSpeed -= a * Time.deltaTime;
			}

			else if(playerSpeed< termV)
			{
				playerSpeed += a * Time.deltaTime;
			}
			pathPosition += playerSpeed * Time.deltaTime;
			coordinateOnPath = iTween.PointOnPath(controlPath, pathPosition);
			iTween.MoveUpdate(gameObject, iTween.Hash("position", coordinateOnPath, "time", Time.deltaTime,
			                                          "orienttopath",true,
			                                          "easetype", iTween.EaseType.linear));
			
			tyre1.transform.Rotate(10000*Time.deltaTime*playerSpeed,0,0);
			tyre2.transform.Rotate(10000*Time.deltaTime*playerSpeed,0,0);
			tyre3.transform.Rotate(10000*Time.deltaTime*playerSpeed,0,0);
			tyre4.transform.Rotate(10000*Time.deltaTime*playerSpeed,0,0);
			
		}
	}
}
