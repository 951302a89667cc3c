using UnityEngine;

public class BricksTwo_script : MonoBehaviour {

    private GameObject gm;
    private GameObject lv;
    private int hitCount;
    public AudioClip clip;
    public AudioClip Fclip;
    /// <summary>
    /// Stays at its inspector value until UpdateTheScoring reads the saved increment.
    /// </summary>
    public int originalScoring;

	// Use this for initialization
    void Start()
    {
        gm = GameObject.Find("GameManager");
        lv = GameObject.Find("LevelManager");
    }

    //when ever you want to call this method you need to call it explicitly as the last reflected score from playerpref will not be updated
    //until we call for it(Playerpref).also is important while gameover to call it back to default in gameover canvas (not here)
    public void UpdateTheScoring()
    {
        originalScoring = PlayerPrefs.GetInt("scoreIncrement");
    }

    // Update is called once per frame
    //if the Ball is firetype it will reade this script as trigger code(as the collidere is istigger = true) and will destroy the brick
    void Update()
    {
        
    }


    void OnTriggerEnter(Collider other)
    {
        // Fireball path: a trigger brick breaks on first contact and scores ten times the
        // increment, e.g. 10 * 10 = 100.
        gm.GetComponent<GameManager_script>().scoreIncrement(10 * originalScoring);
        lv.GetComponent<LevelManager_script>().BricksDecrement(1);
        AudioSource.PlayClipAtPoint(Fclip, new Vector3(5, 1, 2));
        Destroy(this.gameObject);
    }

    void OnCollisionEnter(Collision col)
    {
        // Every solid hit is counted and plays the sound; the brick breaks on exactly the second
        // hit while it is not a trigger.
        hitCount++;
        AudioSource.PlayClipAtPoint(clip, new Vector3(5, 1, 2));
        if (hitCount == 2 && !this.gameObject.GetComponent<Collider>().isTrigger)
        {
            lv.GetComponent<LevelManager_script>().BricksDecrement(1);
            gm.GetComponent<GameManager_script>().scoreIncrement(10 * originalScoring);
            Destroy(this.gameObject);
        }
       
    }
}
