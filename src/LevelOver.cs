/*
 * Holds one texture assigned in the editor; its methods do nothing.
 */
using UnityEngine;

public class LevelOver : MonoBehaviour
{
	public Texture2D tex ;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
