/*
 * Runs the in-level pause menu and start button: button handlers play a click sound, freeze or
 * restore Time.timeScale, pause or resume music through the game manager, and load other scenes.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.UI;

public class UIManager_script : MonoBehaviour {

	GameObject paddleobject;
	GameObject levelImage;
	GameObject startButton;
	GameObject pauseButton;
	public AudioClip bclip;
	public AudioClip nbclip;
	GameObject gameManangerObj;
	void Awake()
	{

		// GameObject.Find only returns active objects, so these lookups run in Awake, before Start
		// deactivates MidImage.
		levelImage = GameObject.Find ("MidImage");
		startButton = GameObject.Find ("Start_button");
		pauseButton = GameObject.Find ("Pause_button");
		gameManangerObj = GameObject.FindGameObjectWithTag ("Gamemanager");

	}
	void Start () {
		SetImageScreenActive (false);
	}
	public void OnClickOnPause()
	{
		SetImageScreenActive (true);
		AudioSource.PlayClipAtPoint (nbclip, new Vector3 (5, 1, 2));
		// A time scale of 0 freezes scaled time and physics until OnClickOnResume sets it back to
		// 1.
		Time.timeScale = 0;
		pauseButton.SetActive(false);
	}

	public void OnClickOnStartUnvisible()
	{

		// The start button is shown again only while a spawned ball clone exists.
		GameObject ball = GameObject.Find ("Ball(Clone)");


		if (ball != null) { 

			if (startButton)
			{
				startButton.SetActive (true);
			}
		}
	}

	public void OnClickOnStart()
	{
		paddleobject = GameObject.FindGameObjectWithTag ("Paddle");
		AudioSource.PlayClipAtPoint (bclip, new Vector3 (5, 1, 2));
		paddleobject.GetComponent<Paddle_scripts> ().StartTheBall (true);
		startButton.SetActive(false);
	}

	/// <summary>
	/// True shows the pause overlay and pauses the music; false hides it and restores the pause
	/// button, without touching music or time.
	/// </summary>
	private void SetImageScreenActive(bool isactive=false)
	{
		if (isactive) // this is for pause screen here
		{
			levelImage.SetActive (true);

			gameManangerObj.GetComponent<GameManager_script> ().PauseTheMusic ();

		}
		else // this is for the game screen here
		{
			levelImage.SetActive (false);
			pauseButton.SetActive (true);
		}
	}

	public void OnClickOnResume()
	{
		AudioSource.PlayClipAtPoint (nbclip, new Vector3 (5, 1, 2));
		SetImageScreenActive (false);
		Time.timeScale = 1;

		gameManangerObj.GetComponent<GameManager_script> ().ResumeTheMusic ();
	}
	public void OnClickOnLevels()
	{
		AudioSource.PlayClipAtPoint (nbclip, new Vector3 (5, 1, 2));
		SetImageScreenActive (false);
		Application.LoadLevel ("Level_Selection_One");
	}
	public void OnClickOnExit()
	{
		AudioSource.PlayClipAtPoint (bclip, new Vector3 (5, 1, 2));
		SetImageScreenActive (false);
		Application.LoadLevel ("Starting_screen");
	}
}
