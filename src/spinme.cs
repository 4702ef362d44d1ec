/*
 * Shows one button that toggles between Start Spin and Stop Spin; while spinning, Update turns the
 * object 20 degrees per second about its own up axis.
 */
using UnityEngine;

public class spinme : MonoBehaviour {
	
    private bool spin = false;

    void Start()
    {
   
    }

    void OnGUI()
    {
      
        if (spin == false)
        {
            if (GUI.Button(new Rect(10, 230, 150, 30), "Start Spin"))
            {
                spin = true;
            }
        }
        else
        {
            if (GUI.Button(new Rect(10, 230, 150, 30), "Stop Spin")) spin = false;
        }
    }

    void Update()
    {
     
        if (spin == true)
        {
           transform.Rotate(Vector3.up * Time.deltaTime * 20, Space.Self);
        }
    }
}
