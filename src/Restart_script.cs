/*
 * Runs on the game over and start screens: it loads a banner ad, resets the stored score to 0 and
 * lives to 4, and on those two scenes destroys the game manager and canvas left from play.
 */
using UnityEngine;
using System;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class Restart_script : MonoBehaviour 
{
	GameObject gm;
	GameObject cO;

	void Start () 
	{
		RequestBanner ();
		PlayerPrefs.SetInt("currentlevelscore", 0);
		PlayerPrefs.SetInt("currentlives", 4);
		// Found by object name, whereas the other scripts look it up by tag.
		gm = GameObject.Find("GameManager");
		cO = GameObject.FindGameObjectWithTag("Canvas");

		if((Application.loadedLevelName == "Game_Over") || (Application.loadedLevelName == "Starting_screen"))
		{
			Destroy(gm);
			Destroy(cO);

		}
	}

	public void OnClickOnRestart()
	{
		Application.LoadLevel ("Level_1");
	}

	public void OnClickOnExit()
	{
		Application.LoadLevel ("Starting_screen");
	}

	private void RequestBanner()
	{
		String adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
		
		// Create a 320x50 banner at the top of the screen.
		BannerView bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
		
		AdRequest request = new AdRequest.Builder().Build();
		bannerView.LoadAd(request);
	}
}
