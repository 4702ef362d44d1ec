/*
 * Logs the number 6 whenever this object's collider is clicked.
 */
using UnityEngine;

public class mouseclick : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
	Debug.Log (6);
	
	}
}
