/*
 * Moves the car along the iTween path "New Path 1" by advancing a 0–1 path fraction each frame.
 * Space raises the speed; otherwise it drifts slowly toward 0.01. The camera is aimed at the car
 * once at start, and four tyres turn a fixed 5 degrees per frame.
 */
using UnityEngine;
public class MoveScript1 : MonoBehaviour {
	private double pathPosition; 
	private Vector3[] controlPath; 
	private Vector3 coordinateOnPath; 

	public double playerSpeed=0.00001;
	
	private GameObject cam;
	private GameObject tyre1;
	private GameObject tyre2;
	private GameObject tyre3;
	private GameObject tyre4;
	// Use this for initialization
	void Start () {
		controlPath=   iTweenPath.GetPath("New Path 1");
		cam= GameObject.Find("Main Camera");
		
		cam.transform.LookAt(transform);
		
		tyre1 =GameObject.Find("TyreLeft_Down");
		tyre2 =GameObject.Find("TyreLeft_up");
		tyre3 =GameObject.Find("TyreRight_down");
		tyre4 =GameObject.Find("TyreRight_up");
		
	}
	void Update()
	{
		
		if(Input.GetKey("space"))
		{
			// Holding space from rest gives speed 0.02t, so the position is 0.01t², which covers a
			// full lap in about ten seconds.
			playerSpeed+=0.02*Time.deltaTime;
		}
		
		else if(playerSpeed>=0.01){
			playerSpeed-=0.0001*Time.deltaTime;
			
		}
		else if(playerSpeed<=0.01){
			playerSpeed+=0.00001*Time.deltaTime;
			
		}
		

		
		
		pathPosition += playerSpeed*Time.deltaTime; 
		coordinateOnPath = iTween.PointOnPath(controlPath,(float) pathPosition); 
		
		iTween.MoveUpdate(gameObject, iTween.Hash("position", coordinateOnPath,"time", Time.deltaTime, "orienttopath", true));
		tyre1.transform.Rotate(5,0,0);

			tyre2.transform.Rotate(5,0,0);
			tyre3.transform.Rotate(5,0,0);

			tyre4.transform.Rotate(5,0,0);
		
		
		
		// pathPosition is a fraction of the path, so reaching 1 restarts the lap at the path's
		// first point.
		if(pathPosition>=1) {
			pathPosition=0;
		}
	}
	
	
}
