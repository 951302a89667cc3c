/*
 * Destroys the brick on its first contact, by trigger or solid collision, after adding multipler
 * times the stored scoreIncrement preference to the game manager's score and reporting one brick
 * gone to the level manager.
 */
using UnityEngine;

public class Bricks_scripts : MonoBehaviour {

    private GameObject gm;
    private GameObject lv;
    private int originalScoring;
    public AudioClip clip;
    public int multipler=1;
    public AudioClip Fclip;
    
	// Use this for initialization
    void Awake()
    {
        gm = GameObject.FindGameObjectWithTag("Gamemanager");
    }

    void Start()
    {
        lv = GameObject.Find("LevelManager");
        // Read once here and again only through UpdateTheScoring. With the value 10 that
        // GameManager_script sets and multipler 1, each brick adds 10.
        originalScoring = PlayerPrefs.GetInt("scoreIncrement");
    }
	// Update is called once per frame
	void Update () {

	}

    public void UpdateTheScoring()
    {
        originalScoring = PlayerPrefs.GetInt("scoreIncrement");
    }

    /// <summary>
    /// Only the trigger path plays Fclip; the collision path plays clip.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        gm.GetComponent<GameManager_script>().scoreIncrement(multipler*originalScoring);
        lv.GetComponent<LevelManager_script>().BricksDecrement(1);
        AudioSource.PlayClipAtPoint(Fclip, new Vector3(5, 1, 2));
        Destroy(this.gameObject);
    }

    void OnCollisionEnter(Collision col)
    {
        gm.GetComponent<GameManager_script>().scoreIncrement(multipler * originalScoring);
        lv.GetComponent<LevelManager_script>().BricksDecrement(1);
        AudioSource.PlayClipAtPoint(clip, new Vector3(5, 1, 2));
        Destroy(this.gameObject);
    }
}
