using UnityEngine;
using UnityEngine.UI;

public class HighScore_script : MonoBehaviour {
    private int fhighscore;
    private int shighscore;
    private int thighscore;
    private int fourthighscore;
    private int fivethhighscore;
    private int highest;
    private int currentscore;
    public AudioClip bclip;
    private Text f1highscore;
    private Text s1highscore;
    private Text t1highscore;
    private Text f2highscore;
    private Text f3highscore;

    void Awake()
    {
        //we do it when Awake beause of after exit from the game the scores are not changed
        RefreshScore();//Refreahn score will load everything again in the app
    }
	// Use this for initialization
	void Start () {
        // Awake refreshes the table in every scene using this script; labels are filled only on
        // HighScore_screen.
        if (Application.loadedLevelName == "HighScore_screen")//only then canvas will be updated
        {
            UpdateCanvas();
        }
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void RefreshScore()
    {
        // Folds either the saved best score or the current score into the five-slot table,
        // shifting lower slots down by one.
        fhighscore = PlayerPrefs.GetInt("fhighscore_st");
        shighscore = PlayerPrefs.GetInt("shighscore_st");
        thighscore = PlayerPrefs.GetInt("thighscore_st");
        fourthighscore = PlayerPrefs.GetInt("fourthhighscore_st");
        fivethhighscore = PlayerPrefs.GetInt("fivthhighscore_st");

        highest = PlayerPrefs.GetInt("highscorestring");
        currentscore = PlayerPrefs.GetInt("currentlevelscore"); //on going to highscore score refereshing we have to check with a curr score 

        ////conditions for the highscore someone will have the both that is the latest recorded high score and the curr score achieved 
        if (highest > fhighscore)
        {
            // A new overall best takes first place and every slot moves down; the old fifth is
            // dropped.
            PlayerPrefs.SetInt("fivthhighscore_st", fourthighscore);
            PlayerPrefs.SetInt("fourthhighscore_st", thighscore);
            PlayerPrefs.SetInt("thighscore_st", shighscore);
            PlayerPrefs.SetInt("shighscore_st", fhighscore);
            PlayerPrefs.SetInt("fhighscore_st", highest);
            
        }
        else if (currentscore > shighscore && currentscore < fhighscore)
        {
            // Comparisons are strict, so a score equal to a slot value leaves the table unchanged.
            PlayerPrefs.SetInt("fivthhighscore_st", fourthighscore);
            PlayerPrefs.SetInt("fourthhighscore_st", thighscore);
            PlayerPrefs.SetInt("thighscore_st", shighscore);
            PlayerPrefs.SetInt("shighscore_st", currentscore);
        }
        else if (currentscore > thighscore && currentscore < shighscore)
        {
            // E.g. slots 500, 400, 300, 200, 100 and current 350: third becomes 350, fourth 300,
            // fifth 200.
            PlayerPrefs.SetInt("fivthhighscore_st", fourthighscore);
            PlayerPrefs.SetInt("fourthhighscore_st", thighscore);
            PlayerPrefs.SetInt("thighscore_st", currentscore);
        }
        else if (currentscore > fourthighscore && currentscore < thighscore)
        {
            PlayerPrefs.SetInt("fivthhighscore_st", fourthighscore);
            PlayerPrefs.SetInt("fourthhighscore_st", currentscore);
        }
        else if (currentscore > fivethhighscore && currentscore < fourthighscore)
        {
            PlayerPrefs.SetInt("fivthhighscore_st", currentscore);
        }
        else
        {
          //no new high scores
        }
    }

    //loads the playerpref ghighscore strings from highscore stating screen
    public void UpdateCanvas()
    {

        // Reads straight from PlayerPrefs, showing the table as RefreshScore left it.
        f1highscore = GameObject.Find("F1Score").GetComponent<Text>();
        f1highscore.text = "First HighScore       :    " + PlayerPrefs.GetInt("fhighscore_st");

        s1highscore = GameObject.Find("SScore").GetComponent<Text>();
        s1highscore.text = "Second HighScore  :    " + PlayerPrefs.GetInt("shighscore_st");

        t1highscore = GameObject.Find("TScore").GetComponent<Text>();
        t1highscore.text = "Third HighScore      :   " + PlayerPrefs.GetInt("thighscore_st");

        f2highscore = GameObject.Find("F2Score").GetComponent<Text>();
        f2highscore.text = "Fourth HighScore    :   " + PlayerPrefs.GetInt("fourthhighscore_st");

        f3highscore = GameObject.Find("F3Score").GetComponent<Text>();
        f3highscore.text = "Fivth HighScore       :   " + PlayerPrefs.GetInt("fivthhighscore_st");
    }

    public void BackButtonPressed()
    {
        AudioSource.PlayClipAtPoint(bclip, new Vector3(5, 1, 2));
        Application.LoadLevel("Starting_screen");
    }
}
