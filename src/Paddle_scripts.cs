/*
 * Drives the player's paddle: axis and touch movement clamped to a range that depends on its
 * width, ball launching from its top, and power-up effects on width, time scale and beam firing.
 * Start spawns the first ball, which stays held above the paddle each frame until
 * StartTheBall(true) pushes it up. CheckNumOfBallsForSpawning spawns a new ball when the ball
 * count reaches zero. paddleSizeState is shared by the size methods, the clamp in Update and
 * StartBeam: 0 is enlarged, 1 normal, 2 shrunk.
 */
using UnityEngine;
using System.Collections;

public class Paddle_scripts : MonoBehaviour 
{
	public int paddleSpeed;

	public GameObject ballPrefab;
	public GameObject specialballprefab;
	public GameObject beamPrefab;
	public int ballSpeed;
	private int paddleSizeState = 1;

	private GameObject newball;
	private GameObject specialball;

	private GameObject gmReference;
	private Touch touch;
	private GameObject uiManagerReference;
	private Vector2 deltaPosition;
	private float deltaTIme;
	private int numOfBalls;
	private	AudioSource source;

	private GameObject gmp;

	void Awake()
	{
		gmp = GameObject.FindGameObjectWithTag("Gamemanager");
	}
	void Start () 
	{
	    GameObject.FindGameObjectWithTag("Gamemanager").GetComponent<GameManager_script>().scoreIncrement(0);
		source = GetComponent<AudioSource> ();
		gmReference = GameObject.FindGameObjectWithTag("Gamemanager");
		spawnBall();
	}

	public void spawnBall()
	{
		numOfBalls++;
		Vector3 ballPos = transform.position + new Vector3(0.0f, 0.5f, 0.0f);
		Quaternion ballRotation = Quaternion.identity;

		newball = (GameObject)Instantiate(ballPrefab, ballPos, ballRotation);
		gmp.GetComponent<GameManager_script>().livesDecrement(-1);
		gmReference.GetComponent<UIManager_script>().OnClickOnStartUnvisible();
		gmp.GetComponent<GameManager_script>().NewBallToFBall();
	}
	public void SpawnBallSpecial()
	{
		numOfBalls++;
		Vector3 ballPosSpecialBall = transform.position + new Vector3(0.0f, 0.5f, 0.0f);
		Quaternion ballRotationSpecialBall = Quaternion.identity;
		
		specialball = (GameObject)Instantiate(specialballprefab, ballPosSpecialBall, ballRotationSpecialBall);
		gmp.GetComponent<GameManager_script>().NewBallToFBall();
		StartTheSpecialBall (true);

	}


	public void CheckNumOfBallsForSpawning()
	{
		numOfBalls--;
		if(numOfBalls == 0)
		{
			spawnBall();
		}

	}
	
	void Update () 
	{

		// Moves by speed times the axis value (-1..1) times frame time, so paddleSpeed is in units
		// per second of scaled time.
		transform.Translate(paddleSpeed * Input.GetAxis("Horizontal") * Time.deltaTime, 0, 0);
		// The limits pair with width: a wider paddle gets a smaller x range, 15.5 when enlarged,
		// 19.5 at normal size and 22.5 when shrunk.
		if (paddleSizeState == 0) 
		{
			if (transform.position.x < -15.5)
		    {
			    transform.position = new Vector3(-15.5f,transform.position.y	,transform.position.z);
		    }

		    if (transform.position.x > 15.5)
		    {
			    transform.position = new Vector3(15.5f,transform.position.y	,transform.position.z);
		    }
		} 
		else if (paddleSizeState == 1) 
		{
			if (transform.position.x < -19.5)
			{
				transform.position = new Vector3 (-19.5f, transform.position.y, transform.position.z);
			}
			
			if (transform.position.x > 19.5)
			{
				transform.position = new Vector3 (19.5f, transform.position.y, transform.position.z);
			}
		}
		else if (paddleSizeState == 2) 
		{
			if (transform.position.x < -22.5)
			{
				transform.position = new Vector3 (-22.5f, transform.position.y, transform.position.z);
			}
			
			if (transform.position.x > 22.5)
			{
				transform.position = new Vector3 (22.5f, transform.position.y, transform.position.z);
			}
		}


		// While a ball is held, StartTheBall without an argument only repositions it, keeping it
		// 1.5 above the paddle.
		if(newball)
		{
			StartTheBall();	
		}


		if (specialball) 
		{
			StartTheBall ();
		}



		// A touch drag moves the paddle by half the finger's horizontal pixel delta; this runs
		// after the clamp, so the limits apply to it on the next frame.
		if(Input.touchCount > 0)
		{
			
			if(Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				deltaPosition = Input.GetTouch(0).deltaPosition;
				transform.Translate((deltaPosition.x/2) * paddleSpeed * Time.deltaTime,0,0);
			}
		}


	}

	/// <summary>
	/// With startvariable true, the held ball becomes non-kinematic and gets an upward force of 30
	/// × ballSpeed, for example 300 when ballSpeed is 10. Clearing newball stops Update from
	/// pinning it.
	/// </summary>
	public void StartTheBall(bool startvariable = false)
	{
			if(newball)
		    {
			    Rigidbody rigid = newball.GetComponent<Rigidbody>();
			    rigid.position = transform.position + new Vector3(0f,1.5f,0f);
			    if(startvariable)
			    {
				    rigid.isKinematic = false;
		    	    rigid.AddForce(0f, 30 * ballSpeed, 0f);
			    	newball=null;
			    	startvariable = false;
			    }
		    }
	}

	/// <summary>
	/// SpawnBallSpecial calls this with true, so the special ball is launched as soon as it spawns.
	/// </summary>
	public void StartTheSpecialBall(bool startvariable2 = false)
	{
		if(specialball)
		{
			Rigidbody rigidspecialball = specialball.GetComponent<Rigidbody>();
			rigidspecialball.position = transform.position + new Vector3(0f,1.5f,0f);
			if(startvariable2)
			{
				rigidspecialball.isKinematic = false;
				rigidspecialball.AddForce(0f, 30 * ballSpeed, 0f);
				specialball=null;
				startvariable2 = false;
			}
		}
	}

	public void MoveLeft()
	{
		transform.Translate(paddleSpeed * -1 * Time.deltaTime, 0, 0);
	}

	public void MoveRight()
	{
		transform.Translate(paddleSpeed * 1 * Time.deltaTime, 0, 0);

	}

	/// <summary>
	/// Holds the paddle where it is.
	/// </summary>
	public void StopMovement()
	{
		float x = this.transform.position.x;
		transform.position = new Vector3(x, transform.position.y, transform.position.z);
	}




	void OnCollisionEnter(Collision col)
	{

		foreach (ContactPoint contact in col.contacts)
		{
			// The sideways push grows with the contact's distance from the paddle centre: a hit 2
			// units right of centre adds a force of 600 in +x, and a hit at the centre adds none.
			float hitPoint = contact.point.x - transform.position.x;
			contact.otherCollider.GetComponent<Rigidbody>().AddForce(hitPoint * 300, 0, 0);
		}

	}

	public void IncreasePaddleSize()
	{
			// A size change still in force is undone first, so the state always matches the scale
			// and one restore brings the paddle back to normal; an earlier pickup's restore may
			// then end this one early.
			BackToNormalSizePaddle();
			transform.localScale += new Vector3 (8f, 0f, 0f);
			paddleSizeState = 0;
			Invoke ("BackToNormalSizePaddle", 10f);
	}

	/// <summary>
	/// Invoke delays count scaled time, so at timeScale 0.5 the restore comes after about 10 real
	/// seconds. A paddleSpeed of 130 gives 65 units per real second, against 50 at normal speed.
	/// </summary>
	public void DecreaseBallSpeed()
	{
			Time.timeScale = 0.5f;
			paddleSpeed = 130;
			Invoke("BackToNormalTime", 5f);
	}

	/// <summary>
	/// Shared restore for both time effects. It sets paddleSpeed to 50 whatever the inspector value
	/// was, and a pending restore from an earlier pickup ends a later effect early.
	/// </summary>
	public void BackToNormalTime()
	{
		Time.timeScale = 1f;
		paddleSpeed = 50;
	}

	public void DecreasePaddleSize()
	{
			BackToNormalSizePaddle();
			transform.localScale -= new Vector3 (6f, 0f, 0f);
			paddleSizeState = 2;
			Invoke ("BackToNormalSizePaddle", 10f);
	}

	/// <summary>
	/// Undoes only the change recorded in paddleSizeState: +6 after a shrink, −8 after a growth,
	/// and nothing when the state is already 1.
	/// </summary>
	void BackToNormalSizePaddle()
	{
		if(paddleSizeState == 2)
		{
			transform.localScale += new Vector3 (6f, 0f, 0f);
			paddleSizeState = 1;
		}
		if(paddleSizeState == 0)
		{
			transform.localScale -= new Vector3 (8f, 0f, 0f);
			paddleSizeState = 1;
		}
	}

	/// <summary>
	/// Fires two beams from the paddle ends every 0.3 seconds for 99 rounds, at offsets of ±6 at
	/// normal size, ±3 when shrunk and ±10 when enlarged. The state is read once, so a later size
	/// change keeps the old offsets.
	/// </summary>
	public IEnumerator StartBeam()
	{
		source.Play ();
		if(paddleSizeState == 1)
		{
			for (int i=1;i<100;i++)
			{
				Instantiate(beamPrefab, transform.position + new Vector3(6f, 6f, 0), transform.rotation);			
				Instantiate(beamPrefab, transform.position + new Vector3(-6f, 6f, 0), transform.rotation);			
				yield return new WaitForSeconds(0.3f);
			}
		}
		else if(paddleSizeState == 2)
		{
			for (int i=1;i<100;i++)
			{
				Instantiate(beamPrefab, transform.position + new Vector3(3f, 6f, 0), transform.rotation);			
				Instantiate(beamPrefab, transform.position + new Vector3(-3f, 6f, 0), transform.rotation);			
				yield return new WaitForSeconds(0.3f);
			}
		}
		else if(paddleSizeState == 0)
		{
			for (int i=1;i<100;i++)
			{
				Debug.Log("Beam Called2");
				Instantiate(beamPrefab, transform.position + new Vector3(10f, 6f, 0), transform.rotation);			
				Instantiate(beamPrefab, transform.position + new Vector3(-10f, 6f, 0), transform.rotation);			
				yield return new WaitForSeconds(0.3f);
				Debug.Log("Beam Called4");
			}
		}
	}

	public void StopTheAudio()
	{
		source.Stop ();
	}



	/// <summary>
	/// At timeScale 1.5, the 5-second Invoke ends after about 3.3 real seconds, and a paddleSpeed
	/// of 40 gives 60 units per real second.
	/// </summary>
	public void IncreaseBallSpeed()
	{
		Time.timeScale = 1.5f;
		paddleSpeed = 40;
		Invoke("BackToNormalTime", 5f);
	}





}
