/*
 * Moves a car along a named iTween path through a chain of Invoke-driven phases. forward restarts
 * accel at a one-frame interval. After 80 calls accel records its position and hands over to
 * Car2Loop, which calls goForward every second after two seconds, starting accel again. decelback
 * runs decel the same way but backward. Separately, the tyres spin each frame while either flag on
 * the linked component is set.
 */
using UnityEngine;

public class Car2Script : MonoBehaviour {

	Vector3[] controlPath;
	/// <summary>
	/// Starting fraction along the path, where 0 is its start and 1 its end.
	/// </summary>
	float pathPosition = 0.269f;
	float i=0;
	int car2Repeat =0;
	float pathPosition2 ;
	Vector3 coordinateonpath;
	float a =0.02f;
	
	public FlScript flscript;
	GameObject car01;
	GameObject  tyre1;
	GameObject  tyre2;
	GameObject  tyre3;
	GameObject  tyre4;

	
	// Use this for initialization
	void Start (){
		controlPath = iTweenPath.GetPath("New Path 2");
		
		car01 = GameObject.Find("Car_01");

		
		tyre1 = GameObject.Find("/car_02/TyreLeft_Down");
		tyre2=GameObject.Find("/car_02/TyreLeft_up");
		tyre3 = GameObject.Find("/car_02/TyreRight_down");
		tyre4=GameObject.Find("/car_02/TyreRight_up");

	}	
	
	void goForward(){
		forward();
	}
	
	
	void Car2Loop(){
		InvokeRepeating("goForward",2,1);
	}
	
	//function for car2
	// Update is called once per frame
	void Update () {
		if(flscript.movstart || flscript.rotstart)
		{
			tyre1.transform.Rotate(10000*Time.deltaTime,0,0);
			tyre2.transform.Rotate(10000*Time.deltaTime,0,0);
			tyre3.transform.Rotate(10000*Time.deltaTime,0,0);
			tyre4.transform.Rotate(10000*Time.deltaTime,0,0);
		}
	}
	
	void accel(){
		car2Repeat++;
		if(car2Repeat > 80){
			car2Repeat =0;
			pathPosition2 = pathPosition;
			// CancelInvoke with no argument stops every pending Invoke on this component,
			// including the repeating accel, before Car2Loop schedules goForward.
			CancelInvoke();
			Car2Loop();
		}
		// Per call the fraction grows by 0.42 × 0.02 × 0.4 = 0.00336 times deltaTime, about
		// 0.000054 at 60 fps.
		pathPosition += 0.42f * a * Time.deltaTime*0.4f;
		coordinateonpath = iTween.PointOnPath(controlPath, pathPosition);
		iTween.MoveUpdate(gameObject, iTween.Hash("position", coordinateonpath, "time", Time.deltaTime,"easetype"
		                                          ,iTween.EaseType.linear,"orienttopath",true));
	}
	
	void back(){
		car2Repeat++;
		if(car2Repeat > 10){
			CancelInvoke();
			car2Repeat =0;
			// After 10 calls the forward fraction is restored from the backward one, and the loop
			// restarts.
			pathPosition = pathPosition2;
			Car2Loop();
		}
		pathPosition2 -= 0.5f * a * Time.deltaTime*0.1f;
		coordinateonpath = iTween.PointOnPath(controlPath, pathPosition2);
		iTween.MoveUpdate(gameObject, iTween.Hash("position", coordinateonpath, "time", Time.deltaTime,"easetype"
		                                          ,iTween.EaseType.linear));
	}
	
	
		
	void decel(){
		car2Repeat++;
		if(car2Repeat > 80){
			car2Repeat =0;
			pathPosition2 = pathPosition;
			CancelInvoke();
			Car2Loop();
			// Turns the car one degree about Y at the phase switch.
			transform.Rotate(0,1,0);
		}
		pathPosition -= 0.42f * a * Time.deltaTime*0.4f;
		coordinateonpath = iTween.PointOnPath(controlPath, pathPosition);
		iTween.MoveUpdate(gameObject, iTween.Hash("position", coordinateonpath, "time", Time.deltaTime,"easetype"
		                                          ,iTween.EaseType.linear));
	}
	
	void forward(){
			CancelInvoke();
			// The repeat interval is the frame time at the moment of the call, so accel runs
			// roughly once per frame.
			InvokeRepeating("accel", Time.deltaTime, Time.deltaTime);
	}
	
	void decelback(){
			CancelInvoke();
			InvokeRepeating("decel", Time.deltaTime, Time.deltaTime);
	}
	
	
	
}
