/*
 * Each frame turns the object to face tr, with world right as up, then turns it 90 degrees about
 * its own Y axis.
 */
using UnityEngine;

public class LookAtScr : MonoBehaviour
{	public Transform tr ;
	
	private Vector3 lookatpos;
	// Use this for initialization
	void Start ()
	{}
	
	// Update is called once per frame
	void Update ()
	{	transform.LookAt(tr,Vector3.right);
		transform.Rotate(0, 90,0);}
		}
