/*
 * Handles a falling power-up item. When it touches the object named Paddle, it applies one effect
 * chosen by number, plays a sound and destroys itself. Effects go through the paddle script, the
 * game manager or PlayerPrefs, and number 12 waits 7 seconds before finishing.
 */
using UnityEngine;
using System.Collections;

public class Special_object_script : MonoBehaviour
{
	private GameObject paddleObject;
	private GameObject gameManagerObject;
	private int selectedRandomPowerUp;
	public int Rnum;
	public AudioClip clip;

	private Rigidbody spRigid;

	private GameObject[] allBricks;
	private GameObject[] blackBricks;

	void Awake()
	{
		spRigid = GetComponent<Rigidbody>();
	}

	void Start () 
	{
		paddleObject = GameObject.FindGameObjectWithTag("Paddle");
		// This random pick is replaced by Rnum just below, so the inspector value alone selects
		// the effect.
		selectedRandomPowerUp = Random.Range(0,13);
		                                     
		/*
		 * 1 - Paddle Increase(Red) 2- SpwanBallMultiple(Blue)
		 * 3 - BallSpeedDecrease(Black) 4 - BonusScorePlus(Green)
		 * 5 - LivesDec(Orange Red) 6- ProtectionWallOn(White)
		 * 7 - ScoreIncreaseWithScoringAllBricks(Yellow)
		 */

		selectedRandomPowerUp = Rnum;
	                                     
		gameManagerObject = GameObject.FindGameObjectWithTag("Gamemanager");
	}
	
	void Update () 
	{
	
	}

	IEnumerator OnTriggerEnter(Collider other)
	{
		// Any trigger contact makes the body non-kinematic, so physics moves it from then on,
		// whatever was touched.
		spRigid.isKinematic = false;
		// Matched by object name, while paddleObject was found by tag.
		if(other.gameObject.name == "Paddle")
		{
			if (selectedRandomPowerUp == 1) 
			{
				paddleObject.GetComponent<Paddle_scripts> ().IncreasePaddleSize();
			}
			else if (selectedRandomPowerUp == 2) 
			{
				paddleObject.GetComponent<Paddle_scripts>().SpawnBallSpecial ();
			}
			else if (selectedRandomPowerUp == 3) 
			{
				paddleObject.GetComponent<Paddle_scripts>().DecreaseBallSpeed ();
			}
			else if(selectedRandomPowerUp == 4)
			{
				// Integer division: a scoreIncrement of 30 gives 3 × 500 = 1500 points, and 25
				// gives 2 × 500.
				int numIcrePlus = PlayerPrefs.GetInt("scoreIncrement") / 10 ;
				gameManagerObject.GetComponent<GameManager_script>().scoreIncrement (numIcrePlus*500);
			}
			else if(selectedRandomPowerUp == 5)
			{
				gameManagerObject.GetComponent<GameManager_script>().livesDecrement(1);
			}
			else if(selectedRandomPowerUp == 6)
			{
				gameManagerObject.GetComponent<GameManager_script>().TurnOnTrigger(true);
			}
			else if(selectedRandomPowerUp == 7)
			{
				// Raises the stored bonus by 10, then calls UpdateTheScoring on every Brick- and
				// BrickTwo-tagged object found.
				int numIncre = PlayerPrefs.GetInt("scoreIncrement");
				numIncre = numIncre + 10;
				PlayerPrefs.SetInt("scoreIncrement", numIncre);
				allBricks = GameObject.FindGameObjectsWithTag("Brick");
				foreach(GameObject brick in allBricks)
				{
					if(brick)
					{
						brick.GetComponent<Bricks_scripts>().UpdateTheScoring();
					}
				}
				blackBricks = GameObject.FindGameObjectsWithTag("BrickTwo");
				foreach(GameObject brick in blackBricks)
				{
					if(brick)
					{
						brick.GetComponent<BricksTwo_script>().UpdateTheScoring();
					}
				}
			}
			
			else if(selectedRandomPowerUp == 12)
			{
				// The beam coroutine runs on this object, so destroying it after the 7-second wait
				// also stops the beams.
				StartCoroutine(paddleObject.GetComponent<Paddle_scripts>().StartBeam());
				yield return new WaitForSeconds (7);
				paddleObject.GetComponent<Paddle_scripts> ().StopTheAudio();

			}
			else if(selectedRandomPowerUp == 13)
			{
				gameManagerObject.GetComponent<GameManager_script>().LineProtectionOn();
			}
			else if(selectedRandomPowerUp == 8)
			{
				paddleObject.GetComponent<Paddle_scripts> ().DecreasePaddleSize();
			}
			else if(selectedRandomPowerUp == 9)
			{
				paddleObject.GetComponent<Paddle_scripts> ().IncreaseBallSpeed();
			}
			else if(selectedRandomPowerUp == 10)
			{
				int numIcreMinus = PlayerPrefs.GetInt("scoreIncrement") / 10 ;
				// Uses the same division as effect 4 but with a negative factor: a scoreIncrement
				// of 30 takes 300 points off.
				gameManagerObject.GetComponent<GameManager_script>().scoreIncrement (numIcreMinus*-100);
			}
			else if(selectedRandomPowerUp == 11)
			{
				gameManagerObject.GetComponent<GameManager_script>().livesDecrement (-1);
			}
			// Reached for every number, including those with no branch, so an unmatched pickup
			// still plays the clip and disappears.
			AudioSource.PlayClipAtPoint(clip, new Vector3(5f, 1f, 2f));
			Destroy(this.gameObject);



		}	
	}
}	
