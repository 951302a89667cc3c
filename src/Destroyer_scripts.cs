using UnityEngine;

public class Destroyer_scripts : MonoBehaviour {

    private GameObject paddlenewball;
	// Use this for initialization
	void Start () {
        paddlenewball = GameObject.Find("Paddle");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Destroys anything entering; for a ball, the paddle is asked first whether to spawn another.
    /// </summary>
    void OnTriggerEnter(Collider other)
    { 
        if(other.gameObject.tag =="Ball")
        {
           paddlenewball.GetComponent<Paddle_scripts>().CheckNumOfBallsForSpawning();
        }
        Destroy(other.gameObject);

    }
}
