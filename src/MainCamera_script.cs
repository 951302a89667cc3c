/*
 * Sets the camera's field of view for five exact screen resolutions; any other resolution keeps
 * the field of view set on the camera in the scene.
 */
using UnityEngine;

public class MainCamera_script : MonoBehaviour
{ 
    void Start()
	{
		if (Screen.width == 800 && Screen.height == 1280) 
		{
			GetComponent<Camera> ().fieldOfView = 60;
		}
		else if (Screen.width == 600 && Screen.height == 1024) 
		{
			GetComponent<Camera>().fieldOfView=63;
		}
		else if (Screen.width == 480 && Screen.height == 854) 
		{
			GetComponent<Camera>().fieldOfView = 65;
		}
		else if (Screen.width == 480 && Screen.height == 800) 
		{
			GetComponent<Camera>().fieldOfView = 62;
		}
		else if (Screen.width == 320 && Screen.height == 480) 
		{
			GetComponent<Camera>().fieldOfView = 57;
		}
	}
	
	void Update () 
	{

	}
}
