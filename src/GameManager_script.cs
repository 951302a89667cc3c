using UnityEngine;
using UnityEngine.UI;

public class GameManager_script : MonoBehaviour {
    private int scorepoints;
    private int totalbricks;
    private int livesgm = 4;
    private int highscore;
    private Text scoretext;
    private Text livestext;
    private Text highscoretext;
    private GameObject[] bricks;
    private GameObject[] noOfBall;
    private GameObject[] brickObject;
    private GameObject[] blackbrickObject;
    public GameObject lineProtectorOb;
    public static GameManager_script gms;
    public AudioClip[] clips;
    private string currentlevel;
    private AudioSource source;
    public bool isStillFBall;

    void Awake()
    {
        highscoretext = GameObject.Find("Highscore_text").GetComponent<Text>();
        // Resets the per-brick score base to 10 on every scene load; bricks read it in their
        // Start.
        PlayerPrefs.SetInt("scoreIncrement", 10);
        scorepoints = PlayerPrefs.GetInt("currentlevelscore");
        // Score and lives carry across scenes through PlayerPrefs; a missing key reads as 0.
        livesgm = PlayerPrefs.GetInt("currentlives");
        highscore = PlayerPrefs.GetInt("highscorestring");
    }
	// Use this for initialization
	void Start () {
        PlayTheMusic();
        highscoretext.text = "HighScore : " + highscore;
        Time.timeScale = 1;//we should make it 1 if in any case it gets to zero(game loses focus) in some cases
	}
	
	// Update is called once per frame
	void Update () {

	}

    void PlayTheMusic()//playing music at start
    {
        source = GetComponent<AudioSource>();
        // Integer Random.Range excludes the maximum, so this picks 0, 1 or 2; clips must hold at
        // least three entries.
        int songchoose = Random.Range(0, 3);//3 songs as clips
        source.clip = clips[songchoose];
        source.Play();
    }

    public void PauseTheMusic()
    {
        source.Pause();
    }

    public void ResumeTheMusic()
    {
        source.UnPause();
    }

    public void QuitLevel()
    {
        Application.LoadLevel("Starting_screen");//load starting sereen by quit
    }

    public void RestartLevel()
    {
        currentlevel = Application.loadedLevelName;
        Destroy(this.gameObject);//since destory will wait until frame last so we have to destroy gm as this script is atteched to gm 
        Application.LoadLevel(currentlevel);
    }

    public void scoreIncrement(int points)
    
    {
        scorepoints += points; // score paramater wil be used in diff methos to increment the score
        

        // The high score rises as soon as the running score passes it; currentlevelscore is saved
        // on both branches so the next scene resumes from it.
        if (highscore < scorepoints)
        {
            highscore = scorepoints;
            PlayerPrefs.SetInt("highscorestring", highscore); //sets the highscore string accordingly and sets it in h3ighscore canvas pasting it
            highscoretext = GameObject.Find("Highscore_text").GetComponent<Text>();
                highscoretext.text = "HighScore : " + highscore;
                PlayerPrefs.SetInt("currentlevelscore", scorepoints);

        }
        else
        {
            PlayerPrefs.SetInt("currentlevelscore", scorepoints);
        }
        scoretext = GameObject.Find("Score_text").GetComponent<Text>();
        scoretext.text = "Score : " + PlayerPrefs.GetInt("currentlevelscore");

        
    }

    public void livesDecrement(int livestodecrease)
    {
        // The argument is added, so a lost life is passed as a negative, e.g. -1 turns 4 into 3.
        livesgm += livestodecrease;
        PlayerPrefs.SetInt("currentlives", livesgm);
        // At zero or below Game_Over is loaded, but the label update below still runs.
        if (livesgm <= 0)
        {
            Application.LoadLevel("Game_Over");
        }

        livestext = GameObject.Find("Lives_text").GetComponent<Text>();
        livestext.text = "Lives : " + PlayerPrefs.GetInt("currentlives");
    }

    
    public void bricksDecrement(int numbricks)
    {
        totalbricks -= numbricks;
    }

    /// <summary>
    /// Balls get the fire material and bricks become triggers, so OnTriggerEnter breaks them on
    /// first touch. The 10-second end is scheduled only when repeatAgain is true.
    /// </summary>
    public void TurnOnTrigger(bool repeatAgain = false)
    {
        
        isStillFBall = true;
        noOfBall = GameObject.FindGameObjectsWithTag("Ball");//turning all the blls into firetype
        foreach (GameObject Obj in noOfBall)
        {
            if(Obj)
            Obj.GetComponent<Ball_scripts>().ConvertToFireBall();
        }
         
        brickObject = GameObject.FindGameObjectsWithTag("Brick");
        foreach (GameObject Obj in brickObject)
        {
            Obj.GetComponent<Collider>().isTrigger = true;//turning the isTrigger true for all the red bricks
        }

        blackbrickObject = GameObject.FindGameObjectsWithTag("BrickTwo");
        foreach (GameObject item in blackbrickObject)
        {
            item.GetComponent<Collider>().isTrigger = true;//for the black bricks
        }

        if (repeatAgain)
            Invoke("TurnOffTrigger", 10);
    }

    public void NewBallToFBall()
    {
        // Newly spawned balls are converted only while fireball mode is on.
        if(isStillFBall)
        {
            TurnOnTrigger();
        }
    }

    //opposite of TurnOnTrigger
    public void TurnOffTrigger()
    {
        isStillFBall = false;
        noOfBall = GameObject.FindGameObjectsWithTag("Ball");
        foreach (GameObject Obj in noOfBall)
        {
            Obj.GetComponent<Ball_scripts>().ConvertToNormalBall();
        }
        brickObject = GameObject.FindGameObjectsWithTag("Brick");
        foreach (GameObject Obj in brickObject)
        {
            Obj.GetComponent<Collider>().isTrigger = false;
        }

        blackbrickObject = GameObject.FindGameObjectsWithTag("BrickTwo");
        foreach (GameObject item in blackbrickObject)
        {
            item.GetComponent<Collider>().isTrigger = false;
        }
    }

    public void LineProtectionOn()
    {        
            // Each call spawns another protector with its own 10-second timer; each timer removes
            // one tagged protector.
            Instantiate(lineProtectorOb);
            Invoke("LineProtectionOff", 10);        
    }

    public void LineProtectionOff()
    {
        Destroy(GameObject.FindGameObjectWithTag("LineProtector"));
    }
}
