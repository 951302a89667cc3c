/*
 * Checks what each pickup code does once a level is running. A test builds a pickup with a numeric
 * code, makes the paddle or a ball collide with it through Engine.Hit, and advances simulated time
 * with Engine.Frame. It then asserts on score, lives, paddle scale, time scale, spawned objects
 * and timed reversals. The constructor starts a level and keeps the paddle found by name, and
 * xUnit builds a new instance for each fact. PowerUp and Catch are the shared helpers. Catch runs
 * one frame after the hit, so assertions see the state after that frame.
 */
using UnityEngine;
using Xunit;

public class PowerUpTests : GameTest
{
	readonly GameObject paddle;

	public PowerUpTests()
	{
		StartLevel();
		paddle = GameObject.Find("Paddle");
	}

	/// <summary>A pickup of the given code, as a level holds one, awake and started.</summary>
	static GameObject PowerUp(int code)
	{
		GameObject pickup = new GameObject("PowerUp");
		pickup.AddComponent<Collider>().isTrigger = true;
		// The pickup starts kinematic; the first test relies on a ball touch clearing this flag.
		pickup.AddComponent<Rigidbody>().isKinematic = true;
		pickup.AddComponent<Special_object_script>().Rnum = code;
		Engine.Frame();
		return pickup;
	}

	/// <summary>
	/// Builds a pickup of the given code, collides the paddle with it and runs one frame; the
	/// returned object may already be destroyed, which Unity's bool conversion reports as false.
	/// </summary>
	GameObject Catch(int code)
	{
		GameObject pickup = PowerUp(code);
		Engine.Hit(paddle, pickup, new Vector3());
		Engine.Frame();
		return pickup;
	}

	[Fact]
	public void PickupFallsWhenTouchedAndActsWhenThePaddleCatchesIt()
	{
		GameObject pickup = PowerUp(4);
		// A ball touch only releases the pickup: it stops being kinematic, still exists, and the
		// score stays at 0.
		Engine.Hit(Ball(), pickup, new Vector3());
		Engine.Frame();
		Assert.False(pickup.GetComponent<Rigidbody>().isKinematic);
		Assert.True(pickup);
		Assert.Equal("Score : 0", Label("Score_text"));
		// The paddle catching code 4 adds 500 and destroys the pickup.
		Engine.Hit(paddle, pickup, new Vector3());
		Engine.Frame();
		Assert.False(pickup);
		Assert.Equal("Score : 500", Label("Score_text"));
	}

	[Fact]
	public void ScoreAndLifePickups()
	{
		// Code 10 takes 100 from a score of 0; code 5 leaves 4 lives, and code 11 brings that back
		// to 3.
		Catch(10);
		Assert.Equal("Score : -100", Label("Score_text"));
		Catch(5);
		Assert.Equal("Lives : 4", Label("Lives_text"));
		Catch(11);
		Assert.Equal("Lives : 3", Label("Lives_text"));
	}

	[Fact]
	public void PaddleSizePickupsAreUndoneAfterTenSeconds()
	{
		// Code 1 adds 8 to the x scale and code 8 subtracts 6; each returns to the base width
		// after 10 seconds.
		float width = paddle.transform.localScale.x;
		Catch(1);
		Assert.Equal(width + 8, paddle.transform.localScale.x);
		Engine.Frame(10);
		Assert.Equal(width, paddle.transform.localScale.x);
		Catch(8);
		Assert.Equal(width - 6, paddle.transform.localScale.x);
		Engine.Frame(10);
		Assert.Equal(width, paddle.transform.localScale.x);

		// Overlap case: grow at 0 s, shrink at 5 s. The result is width - 6 rather than width + 2,
		// and at 15 s the width is back to base.
		Catch(1);
		Engine.Frame(5);
		Catch(8);
		Assert.Equal(width - 6, paddle.transform.localScale.x);
		Engine.Frame(10);
		Assert.Equal(width, paddle.transform.localScale.x);
	}

	[Fact]
	public void TimePickupsAreUndoneAfterFiveScaledSeconds()
	{
		// Frame counts unscaled seconds while the effect lasts 5 scaled ones: at 0.5 that is 5 /
		// 0.5 = 10 frames-seconds, and at 1.5 it is 5 / 1.5 = 10/3.
		Catch(3);
		Assert.Equal(0.5f, Time.timeScale);
		Engine.Frame(9);
		Assert.Equal(0.5f, Time.timeScale);
		Engine.Frame(1);
		Assert.Equal(1, Time.timeScale);
		Catch(9);
		Assert.Equal(1.5f, Time.timeScale);
		Engine.Frame(10 / 3f);
		Assert.Equal(1, Time.timeScale);
		// After the speed-up ends, paddleSpeed is asserted to be 50.
		Assert.Equal(50, paddle.GetComponent<Paddle_scripts>().paddleSpeed);
	}

	[Fact]
	public void ExtraBallPickupLaunchesASecondBall()
	{
		// Code 2 spawns a non-kinematic clone pushed upward, making two Ball-tagged objects.
		Catch(2);
		Rigidbody special = GameObject.Find("SpecialBall(Clone)").GetComponent<Rigidbody>();
		Assert.False(special.isKinematic);
		Assert.True(special.addedForce.y > 0);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Ball").Length);
	}

	[Fact]
	public void FireballPickupTurnsBallsAndBricksForTenSecondsAndNewBallsJoin()
	{
		Ball_scripts ball = Ball().GetComponent<Ball_scripts>();
		ParticleSystem particles = GameObject.FindGameObjectWithTag("PSystem").GetComponent<ParticleSystem>();
		// Code 6 swaps the ball material, starts the tagged particle system and makes bricks
		// triggers.
		Catch(6);
		Assert.Same(ball.fireBallMaterial, ball.GetComponent<MeshRenderer>().material);
		Assert.True(particles.isPlaying);
		Assert.True(GameObject.FindGameObjectWithTag("BrickTwo").GetComponent<Collider>().isTrigger);
		// A ball spawned while the effect is active also takes the fire material.
		Scenes.Script<Paddle_scripts>("Paddle").SpawnBallSpecial();
		Ball_scripts joined = GameObject.Find("SpecialBall(Clone)").GetComponent<Ball_scripts>();
		Assert.Same(joined.fireBallMaterial, joined.GetComponent<MeshRenderer>().material);

		Engine.Frame(10);
		Assert.Same(ball.normalBallMaterial, ball.GetComponent<MeshRenderer>().material);
		Assert.False(particles.isPlaying);
		Assert.False(GameObject.FindGameObjectWithTag("Brick").GetComponent<Collider>().isTrigger);
	}

	[Fact]
	public void ScoringPickupRaisesEveryBricksScoreByTen()
	{
		// Code 7 raises scoreIncrement to 20, so clearing the level stores RedBricks × 20 + 200.
		Catch(7);
		Assert.Equal(20, PlayerPrefs.GetInt("scoreIncrement"));
		ClearLevel();
		Assert.Equal(Scenes.RedBricks * 20 + 200, PlayerPrefs.GetInt("currentlevelscore"));
	}

	[Fact]
	public void BeamPickupFiresUntilItGoesAfterSevenSeconds()
	{
		// No Catch here: two beams and the paddle sound are checked straight after the hit, before
		// any frame runs.
		GameObject pickup = PowerUp(12);
		Engine.Hit(paddle, pickup, new Vector3());
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Beam").Length);
		AudioSource sound = paddle.GetComponent<AudioSource>();
		Assert.True(sound.isPlaying);
		// 65 steps of 0.1 s reach 6.5 s; the pickup still exists and more beams have fired.
		for (int i = 0; i < 65; i++)
			Engine.Frame(0.1f);
		Assert.True(pickup);
		int beams = GameObject.FindGameObjectsWithTag("Beam").Length;
		Assert.True(beams > 2);
		// At 7.5 s the pickup is gone and the sound has stopped. The beam count taken next must
		// not grow over one more second.
		Engine.Frame(1);
		Assert.False(pickup);
		Assert.False(sound.isPlaying);
		beams = GameObject.FindGameObjectsWithTag("Beam").Length;
		Engine.Frame(1);
		Assert.Equal(beams, GameObject.FindGameObjectsWithTag("Beam").Length);
	}

	[Fact]
	public void LineProtectorPickupGuardsForTenSeconds()
	{
		// Code 13 adds a LineProtector-tagged object, and it is gone after 10 seconds.
		Catch(13);
		Assert.NotNull(GameObject.FindGameObjectWithTag("LineProtector"));
		Engine.Frame(10);
		Assert.Null(GameObject.FindGameObjectWithTag("LineProtector"));
	}
}
