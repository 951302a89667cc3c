/*
 * Start screen: it plays an intro clip and clears any Gamemanager- or Canvas-tagged object left
 * from play. Its buttons play a click clip, then open level selection or the high score screen, or
 * quit.
 */
using UnityEngine;

public class TestSize2_script : MonoBehaviour 
{

	GameObject gm;
	GameObject cO;
	public AudioClip Insertclip;
	AudioSource source;
	public AudioClip bclip;
	void Awake()
	{
		GameObject gm = GameObject.FindGameObjectWithTag("Gamemanager");
		GameObject cO = GameObject.FindGameObjectWithTag("Canvas");
		if(gm)
			Destroy(gm);
		if(cO)
			Destroy(cO);
	}

	void Start () 
	{
		source = GetComponent<AudioSource> ();
		source.clip = Insertclip;
		source.Play ();
	}

	public void StartNewLevel()
	{
		AudioSource.PlayClipAtPoint(bclip, new Vector3(5f, 1f, 2f));
		Application.LoadLevel ("Level_Selection_One");
	}

	public void HighScore()
	{
		AudioSource.PlayClipAtPoint (bclip,new Vector3(5f,1f,2f));
		Application.LoadLevel("HighScore_screen");
	}

	public void QuitThisApplication()
	{
		AudioSource.PlayClipAtPoint (bclip,new Vector3(5f,1f,2f));
		// Application.Quit has no effect when running in the editor.
		Application.Quit ();
	}
}
