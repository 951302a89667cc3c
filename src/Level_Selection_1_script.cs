/*
 * Runs the first level selection screen: its buttons load Level_1 to Level_9 by scene name, move
 * to the next selection screen or go back to the start screen.
 */
using UnityEngine;

public class Level_Selection_1_script : MonoBehaviour 
{

	/// <summary>
	/// Resets lives to 4 and destroys any Gamemanager- or Canvas-tagged object found, so none
	/// remains on this screen; FindGameObjectWithTag returns null when nothing has the tag, hence
	/// the checks.
	/// </summary>
	void Awake()
	{
		PlayerPrefs.SetInt("currentlives", 4);
		GameObject gm = GameObject.FindGameObjectWithTag("Gamemanager");
		GameObject cO = GameObject.FindGameObjectWithTag("Canvas");
		if(gm)
			Destroy(gm);
		if(cO)
			Destroy(cO);
	}

	void Start () 
	{
		PlayerPrefs.SetInt("currentlevelscore", 0);
	}

	public void OnClickOnLevel1()
	{
		Application.LoadLevel("Level_1");
	}

	public void OnClickOnLevel2()
	{
		Application.LoadLevel("Level_2");
	}

	public void OnClickOnLevel3()
	{
		Application.LoadLevel("Level_3");
	}

	public void OnClickOnLevel4()
	{
		Application.LoadLevel("Level_4");
	}

	public void OnClickOnLevel5()
	{
		Application.LoadLevel("Level_5");
	}

	public void OnClickOnLevel6()
	{
		Application.LoadLevel("Level_6");
	}

	public void OnClickOnLevel7()
	{
		Application.LoadLevel("Level_7");
	}

	public void OnClickOnLevel8()
	{
		Application.LoadLevel("Level_8");
	}

	public void OnClickOnLevel9()
	{
		Application.LoadLevel("Level_9");
	}

	public void OnClickOnNext()
	{
		Application.LoadLevel("Level_Selection_Two");
	}

	public void OnClickOnBack()
	{
		Application.LoadLevel("Starting_screen");
	}
}
