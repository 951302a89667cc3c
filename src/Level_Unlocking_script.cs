/*
 * Hides the lock overlays on a level selection screen for levels already opened. Start makes one
 * pass over the keys Level1 to Level19. For each key that PlayerPrefs holds as 1, set when that
 * level scene started, the object named Level_{N+1}_Locked is deactivated, so reaching level N
 * makes level N+1 selectable.
 */
using UnityEngine;

public class Level_Unlocking_script : MonoBehaviour 
{
	void Start () 
	{
		LevelUnlocked();
	}


	/// <summary>
	/// A key never written reads as 0 from GetInt, so on a fresh install every overlay stays
	/// active. For example, starting Level_3 sets Level3 to 1, which hides Level_4_Locked. No
	/// Level_1_Locked is ever touched here.
	/// </summary>
	void LevelUnlocked()
	{
		if(PlayerPrefs.GetInt("Level1") == 1)
		{
			// GameObject.Find returns null for names not in the loaded scene and finds only active
			// objects, so overlays that are absent or already hidden are skipped.
			if(GameObject.Find("Level_2_Locked"))
				GameObject.Find("Level_2_Locked").SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level2") == 1)
		{
			if(GameObject.Find("Level_3_Locked"))
				GameObject.Find("Level_3_Locked").SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level3") == 1)
		{
			if(GameObject.Find("Level_4_Locked"))
				GameObject.Find("Level_4_Locked").SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level4") == 1)
		{
			if(GameObject.Find("Level_5_Locked"))
				GameObject.Find("Level_5_Locked").SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level5") == 1)
		{
			if(GameObject.Find("Level_6_Locked"))
				GameObject.Find("Level_6_Locked").SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level6") == 1)
		{
			if(GameObject.Find("Level_7_Locked"))
				GameObject.Find("Level_7_Locked").SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level7") == 1)
		{
			if(GameObject.Find("Level_8_Locked"))
				GameObject.Find("Level_8_Locked").SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level8") == 1)
		{
			if(GameObject.Find("Level_9_Locked"))
				GameObject.Find("Level_9_Locked").SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level9") == 1)
		{
			if(GameObject.Find("Level_10_Locked"))
				GameObject.Find("Level_10_Locked").SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level10") == 1)
		{
			if(GameObject.Find("Level_11_Locked"))
				GameObject.Find("Level_11_Locked").SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level11") == 1)
		{
			if(GameObject.Find("Level_12_Locked"))
				GameObject.Find("Level_12_Locked").SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level12") == 1)
		{
			if(GameObject.Find("Level_13_Locked"))
				GameObject.Find("Level_13_Locked").SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level13") == 1)
		{
			if(GameObject.Find("Level_14_Locked"))
				GameObject.Find("Level_14_Locked").SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level14") == 1)
		{
			if(GameObject.Find("Level_15_Locked"))
				GameObject.Find("Level_15_Locked").SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level15") == 1)
		{
			if(GameObject.Find("Level_16_Locked"))
				GameObject.Find("Level_16_Locked").SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level16") == 1)
		{
			if(GameObject.Find("Level_17_Locked"))
				GameObject.Find("Level_17_Locked").SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level17") == 1)
		{
			if(GameObject.Find("Level_18_Locked"))
				GameObject.Find("Level_18_Locked").SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level18") == 1)
		{
			if(GameObject.Find("Level_19_Locked"))
				GameObject.Find("Level_19_Locked").SetActive(false);
		}
		// Level20 is written by the level manager but no check here reads it, as there is no level
		// 21 to open.
		if(PlayerPrefs.GetInt("Level19") == 1)
		{
			if(GameObject.Find("Level_20_Locked"))
				GameObject.Find("Level_20_Locked").SetActive(false);
		}
	}
	
	void Update () 
	{
	
	}
}
