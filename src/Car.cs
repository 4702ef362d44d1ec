using UnityEngine;

public class Car : MonoBehaviour {

	public bool CarGreen;
	public bool CarOrange;
	public bool CarBlack;
	public bool CarViolet;
	public bool CarPink;
	// Use this for initialization
	void Start () {
			DontDestroyOnLoad(this);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
