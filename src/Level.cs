/*
 * Holds the chosen level number and the last result, and survives scene loads so the other screens
 * can read them.
 */
using UnityEngine;

public class Level : MonoBehaviour
{	public int Levelno ;
	public int score;
	public int CorrectAnswer;
	public int WrongAnswer;
	public bool levelCleared = false ;
	// Use this for initialization
	void Start ()
	{	DontDestroyOnLoad(this);
	Levelno = 1;}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	
}
