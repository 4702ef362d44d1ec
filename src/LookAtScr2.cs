/*
 * Each frame faces tr with world right as up, then turns -10 degrees about local X and 90 degrees
 * about local Y.
 */
using UnityEngine;

public class LookAtScr2 : MonoBehaviour
{public Transform tr ;
	
	private Vector3 lookatpos;
	// Use this for initialization
	void Start ()
	{}
	
	// Update is called once per frame
	void Update ()
	{
		transform.LookAt(tr,Vector3.right);
		transform.Rotate(-10, 90,0);
	}
		
}
