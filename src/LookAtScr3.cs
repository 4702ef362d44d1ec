/*
 * Each frame faces tr with world right as up, then turns 90 degrees about local X and about local
 * Y.
 */
using UnityEngine;

public class LookAtScr3 : MonoBehaviour
{public Transform tr ;
	
	private Vector3 lookatpos;
	// Use this for initialization
	void Start ()
	{}
	
	// Update is called once per frame
	void Update ()
	{
		transform.LookAt(tr,Vector3.right);
		transform.Rotate(90, 90,0);
	}
		
}
