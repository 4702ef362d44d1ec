/*
 * Keeps a sound on/off flag that survives scene loads; Start always resets it to on.
 */
using UnityEngine;

public class Settings : MonoBehaviour {
	
	public bool SoundOn=true;
	
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(this);
		SoundOn=true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
