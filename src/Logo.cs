/*
 * Start, Update and FadeIn have empty bodies, so this adds no behavior.
 */
using UnityEngine;

public class Logo : MonoBehaviour
{
	Object c;
	// Use this for initialization
	void Start ()
	{	
		}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	void FadeIn()
	{	
	}
}
