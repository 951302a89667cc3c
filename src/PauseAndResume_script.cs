/*
 * Shows a Pause button through the immediate-mode GUI. Pressing it freezes scaled time and shows
 * the pause canvas, whose buttons resume, restart the scene or return to the start screen.
 */
using UnityEngine;

public class PauseAndResume_script : MonoBehaviour
{
	public GameObject canvasobject;
	private string currentlevel;


	void Start ()
	{
		canvasobject.SetActive (false);
	}

	public void UnActivateCanvas()
	{
		canvasobject.SetActive (false);
		Time.timeScale = 1;
	}
	
	void OnGUI()
	{
		if(GUI.Button(new Rect(750, 20, 100, 35),"Pause"))
		{	
			Time.timeScale = 0;
			canvasobject.SetActive (true);
		}
	}

	public void QuitLevel()
	{
		Application.LoadLevel ("Starting_screen");
	}
	
	public void RestartLevel()
	{
		currentlevel = Application.loadedLevelName;
		Application.LoadLevel (currentlevel);
		canvasobject.SetActive (false);
		Destroy(this.gameObject);
	}

	void Update () 
	{

	}
}
