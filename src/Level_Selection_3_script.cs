/*
 * Buttons of the third selection screen load Level_19 or Level_20, or return to the second
 * selection screen or the start screen.
 */
using UnityEngine;

public class Level_Selection_3_script : MonoBehaviour
{
	public void OnClickOnLevel19()
	{
		Application.LoadLevel("Level_19");
	}

	public void OnClickOnLevel20()
	{
		Application.LoadLevel("Level_20");

	}

	public void OnClickOnPrevious()
	{
		Application.LoadLevel("Level_Selection_Two");
	}

	public void OnClickOnBack()
	{
		Application.LoadLevel("Starting_screen");
	}
}
