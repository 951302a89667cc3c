/*
 * Tracks how many bricks remain in a level scene and moves on when none are left, and on entering
 * a level records in PlayerPrefs that it was reached. Start looks up the Gamemanager-tagged object
 * and writes that flag. BricksDecrement is then called as bricks are cleared, and at zero it loads
 * the next scene by build index, or Starting_screen after Level_20.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelManager_script : MonoBehaviour 
{
	/// <summary>
	/// Remaining brick count, set from the inspector; for example, 3 bricks and three calls of
	/// BricksDecrement(1) reach 0 and end the level.
	/// </summary>
	public float totalnumbricks;

	GameObject gm;

	void Start() 
	{
		gm = GameObject.FindGameObjectWithTag("Gamemanager");
		LevelUnLocking();
	}

	public void BricksDecrement(float decrease)
	{
		totalnumbricks = totalnumbricks - decrease;
		// The next scene is loadedLevel + 1 in build order, so level scenes have to sit
		// consecutively there.
		int nextlevel = Application.loadedLevel;
		

		if (totalnumbricks <= 0) 
		{	
			if(Application.loadedLevelName == "Level_20")
			{
				Application.LoadLevel("Starting_screen");
			}
			else
			{
				Application.LoadLevel (nextlevel + 1);
			}
			gm.GetComponent<GameManager_script>().livesDecrement(1);
		}

	}

	/// <summary>
	/// Writes LevelN = 1 for the scene Level_N being played, and the selection screens read these
	/// keys to unlock level N+1; any other scene name writes nothing.
	/// </summary>
	void LevelUnLocking()
	{
		if(Application.loadedLevelName == "Level_1")
		{
			PlayerPrefs.SetInt("Level1", 1);
		}
		else if(Application.loadedLevelName == "Level_2")
		{
			PlayerPrefs.SetInt("Level2", 1);
		}
		else if(Application.loadedLevelName == "Level_3")
		{
			PlayerPrefs.SetInt("Level3", 1);
		}
		else if(Application.loadedLevelName == "Level_4")
		{
			PlayerPrefs.SetInt("Level4", 1);
		}
		else if(Application.loadedLevelName == "Level_5")
		{
			PlayerPrefs.SetInt("Level5", 1);
		}
		else if(Application.loadedLevelName == "Level_6")
		{
			PlayerPrefs.SetInt("Level6", 1);
		}
		else if(Application.loadedLevelName == "Level_7")
		{
			PlayerPrefs.SetInt("Level7", 1);
		}
		else if(Application.loadedLevelName == "Level_8")
		{
			PlayerPrefs.SetInt("Level8", 1);
		}
		else if(Application.loadedLevelName == "Level_9")
		{
			PlayerPrefs.SetInt("Level9", 1);
		}
		else if(Application.loadedLevelName == "Level_10")
		{
			PlayerPrefs.SetInt("Level10", 1);
		}
		else if(Application.loadedLevelName == "Level_11")
		{
			PlayerPrefs.SetInt("Level11", 1);
		}
		else if(Application.loadedLevelName == "Level_12")
		{
			PlayerPrefs.SetInt("Level12", 1);
		}
		else if(Application.loadedLevelName == "Level_13")
		{
			PlayerPrefs.SetInt("Level13", 1);
		}
		else if(Application.loadedLevelName == "Level_14")
		{
			PlayerPrefs.SetInt("Level14", 1);
		}
		else if(Application.loadedLevelName == "Level_15")
		{
			PlayerPrefs.SetInt("Level15", 1);
		}
		else if(Application.loadedLevelName == "Level_16")
		{
			PlayerPrefs.SetInt("Level16", 1);
		}
		else if(Application.loadedLevelName == "Level_17")
		{
			PlayerPrefs.SetInt("Level17", 1);
		}
		else if(Application.loadedLevelName == "Level_18")
		{
			PlayerPrefs.SetInt("Level18", 1);
		}
		else if(Application.loadedLevelName == "Level_19")
		{
			PlayerPrefs.SetInt("Level19", 1);
		}
		else if(Application.loadedLevelName == "Level_20")
		{
			PlayerPrefs.SetInt("Level20", 1);
		}
	}
}
