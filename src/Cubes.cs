using UnityEngine;
using System.Collections;

public class Cubes : MonoBehaviour {

	
	Hashtable ht;
	Vector3[] controlPath;
	// Use this for initialization
	void Start () {
		controlPath = iTweenPath.GetPath("New Path 1");
		iTween.PutOnPath(gameObject, controlPath, 0.2f);
		
		ht = new Hashtable();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
