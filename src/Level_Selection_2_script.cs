/*
 * Buttons of the second selection screen load Level_10 to Level_18 by scene name, or go to the
 * first or third selection screen or to the start screen.
 */
using UnityEngine;

public class Level_Selection_2_script : MonoBehaviour
{
	/// <summary>
	/// Each name has to match a scene in the build, since LoadLevel looks it up by that string.
	/// </summary>
	public void OnClickOnLevel10()
	{
		Application.LoadLevel("Level_10");
	}
	
	public void OnClickOnLevel11()
	{
		Application.LoadLevel("Level_11");
	}
	
	public void OnClickOnLevel12()
	{
		Application.LoadLevel("Level_12");
	}
	
	public void OnClickOnLevel13()
	{
		Application.LoadLevel("Level_13");
	}
	
	public void OnClickOnLevel14()
	{
		Application.LoadLevel("Level_14");
	}
	
	public void OnClickOnLevel15()
	{
		Application.LoadLevel("Level_15");
	}
	
	public void OnClickOnLevel16()
	{
		Application.LoadLevel("Level_16");
	}
	
	public void OnClickOnLevel17()
	{
		Application.LoadLevel("Level_17");
	}
	
	public void OnClickOnLevel18()
	{
		Application.LoadLevel("Level_18");
	}
	public void OnClickOnPrevious()
	{
		Application.LoadLevel("Level_Selection_One");
	}

	public void OnClickOnNext()
	{
		Application.LoadLevel("Level_Selection_Three");
	}

	public void OnClickOnBack()
	{
		Application.LoadLevel("Starting_screen");
	}
}
