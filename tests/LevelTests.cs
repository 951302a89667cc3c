using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void LevelStartShowsTheCarriedRunPlaysASongAndSpawnsABallForALife()
	{
		// Score and high score come from prefs set before the load. Four lives are stored, yet the
		// label reads 3, the ball spawned at start having taken one.
		PlayerPrefs.SetInt("currentlevelscore", 70);
		PlayerPrefs.SetInt("highscorestring", 90);
		StartLevel();
		Assert.Equal("Score : 70", Label("Score_text"));
		Assert.Equal("Lives : 3", Label("Lives_text"));
		Assert.Equal("HighScore : 90", Label("Highscore_text"));
		GameManager_script game = Scenes.Script<GameManager_script>("GameManager");
		AudioSource music = game.GetComponent<AudioSource>();
		Assert.True(music.isPlaying);
		Assert.Contains(music.clip, game.clips);
		Assert.NotNull(Ball());
		Assert.NotNull(GameObject.Find("Start_button"));
		// Find sees only active objects, so null here means the pause image is hidden.
		Assert.Null(GameObject.Find("MidImage"));
	}

	[Fact]
	public void BallFollowsThePaddleUntilLaunchedThenGetsItsForce()
	{
		StartLevel();
		Paddle_scripts paddle = Scenes.Script<Paddle_scripts>("Paddle");
		Rigidbody ball = Ball().GetComponent<Rigidbody>();
		Input.axes["Horizontal"] = 1;
		Engine.Frame();
		// After one frame the unlaunched ball sits 1.5 above the paddle.
		Assert.Equal(paddle.transform.position + new Vector3(0, 1.5f, 0), ball.position);

		Scenes.Script<UIManager_script>("GameManager").OnClickOnStart();
		Assert.False(ball.isKinematic);
		// The launch force is 30 × ballSpeed, which is 300 with the example's 10.
		Assert.Equal(30 * paddle.ballSpeed, ball.addedForce.y);
		Assert.Null(GameObject.Find("Start_button"));
		Engine.Frame();
		// The axis still pushes the paddle, but the launched ball no longer follows it.
		Assert.NotEqual(paddle.transform.position.x, ball.position.x);
	}

	[Fact]
	public void PaddleMovesByKeysTouchAndButtonsWithinBoundsAndPushesTheBallByItsOffset()
	{
		StartLevel();
		Transform paddle = GameObject.Find("Paddle").transform;
		Input.axes["Horizontal"] = -1;
		Engine.Frame(0.1f);
		// Axis -1 for 0.1 s at paddleSpeed 50 moves the paddle 5 left; the 3 is the decimal
		// precision.
		Assert.Equal(-5, paddle.position.x, 3);
		Input.axes.Clear();
		Input.touches.Add(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(4, 0) });
		Engine.Frame(0.1f);
		// A touch delta of 4 over the same frame takes it from -5 to 5.
		Assert.Equal(5, paddle.position.x, 3);
		Input.touches.Clear();
		Scenes.Script<Paddle_scripts>("Paddle").StopMovement();
		Assert.Equal(5, paddle.position.x, 3);
		Scenes.Script<Paddle_scripts>("Paddle").MoveLeft();
		Assert.Equal(0, paddle.position.x, 3);
		Input.axes["Horizontal"] = 1;
		Engine.Frame(1);
		// A full second would move 50 units, but the paddle stops at its right bound, 19.5.
		Assert.Equal(19.5f, paddle.position.x);

		Engine.Hit(Ball(), paddle.gameObject, paddle.position + new Vector3(-2, 0, 0));
		// Hitting 2 units left of the paddle's centre adds -600 to the ball's x force.
		Assert.Equal(-600, Ball().GetComponent<Rigidbody>().addedForce.x);
	}

	[Fact]
	public void PaddleBoundsFollowItsSize()
	{
		StartLevel();
		Paddle_scripts paddle = Scenes.Script<Paddle_scripts>("Paddle");
		Input.axes["Horizontal"] = -1;
		paddle.IncreasePaddleSize();
		Engine.Frame(1);
		Assert.Equal(-15.5f, paddle.transform.position.x);
		paddle.DecreasePaddleSize();
		Engine.Frame(1);
		// The left bound moves with the size: -15.5 after growing and -22.5 after shrinking.
		Assert.Equal(-22.5f, paddle.transform.position.x);
	}

	[Fact]
	public void RedBrickBreaksOnTheFirstHitAndBlackOnTheSecond()
	{
		// The stored high score is below the first brick's 10, so both the label and the pref
		// should rise to 10.
		PlayerPrefs.SetInt("highscorestring", 5);
		StartLevel();
		GameObject red = GameObject.FindGameObjectWithTag("Brick");
		GameObject black = GameObject.FindGameObjectWithTag("BrickTwo");
		Engine.Hit(Ball(), red, new Vector3());
		// Destroy takes effect at the frame's end, so the brick reads false only after this frame.
		Engine.Frame();
		Assert.False(red);
		Assert.Equal("Score : 10", Label("Score_text"));
		Assert.Equal("HighScore : 10", Label("Highscore_text"));
		Assert.Equal(10, PlayerPrefs.GetInt("highscorestring"));

		Engine.Hit(Ball(), black, new Vector3());
		Engine.Frame();
		Assert.True(black);
		Engine.Hit(Ball(), black, new Vector3());
		Engine.Frame();
		Assert.False(black);
		// The total is 10 for the red brick plus 100 for the black.
		Assert.Equal("Score : 110", Label("Score_text"));
		Assert.Equal(110, PlayerPrefs.GetInt("currentlevelscore"));
	}

	[Fact]
	public void FireballModeBreaksEveryBrickOnTheFirstTouch()
	{
		StartLevel();
		Scenes.Script<GameManager_script>("GameManager").TurnOnTrigger();
		GameObject red = GameObject.FindGameObjectWithTag("Brick");
		GameObject black = GameObject.FindGameObjectWithTag("BrickTwo");
		Engine.Hit(Ball(), red, new Vector3());
		Engine.Hit(Ball(), black, new Vector3());
		Engine.Frame();
		Assert.False(red);
		Assert.False(black);
		Assert.Equal(110, PlayerPrefs.GetInt("currentlevelscore"));
	}

	[Fact]
	public void ClearingALevelAddsALifeAndLoadsTheNextByBuildIndex()
	{
		StartLevel("Level_9");
		ClearLevel();
		Assert.Equal(4, PlayerPrefs.GetInt("currentlives"));
		Engine.Frame();
		// The load requested during the hit takes effect at this frame's end; the next level
		// follows the order in BuildScenes.txt.
		Assert.Equal("Level_10", Application.loadedLevelName);
	}

	[Fact]
	public void ClearingTheLastLevelReturnsToTheStartScreen()
	{
		StartLevel("Level_20");
		ClearLevel();
		Engine.Frame();
		Assert.Equal("Starting_screen", Application.loadedLevelName);
	}

	[Fact]
	public void LosingTheLastBallSpawnsAnotherForALifeUntilTheGameIsOver()
	{
		StartLevel();
		GameObject destroyer = GameObject.Find("Destroyer");
		GameObject lost = Ball();
		Engine.Hit(destroyer, lost, new Vector3());
		Engine.Frame();
		Assert.False(lost);
		// Losing the only ball costs a life and spawns a new ball; two more losses end the game.
		Assert.NotNull(Ball());
		Assert.Equal("Lives : 2", Label("Lives_text"));
		Engine.Hit(destroyer, Ball(), new Vector3());
		Engine.Frame();
		Engine.Hit(destroyer, Ball(), new Vector3());
		Engine.Frame();
		Assert.Equal("Game_Over", Application.loadedLevelName);
	}

	[Fact]
	public void LosingOneOfTwoBallsCostsNothing()
	{
		StartLevel();
		Scenes.Script<Paddle_scripts>("Paddle").SpawnBallSpecial();
		Engine.Hit(GameObject.Find("Destroyer"), GameObject.Find("SpecialBall(Clone)"), new Vector3());
		Engine.Frame();
		Assert.Equal("Lives : 3", Label("Lives_text"));
		// Losing the special ball leaves the normal one, still tagged Ball, and costs no life.
		Assert.Single(GameObject.FindGameObjectsWithTag("Ball"));
	}

	[Fact]
	public void PauseShowsTheImageAndStopsTimeAndMusicUntilResumed()
	{
		StartLevel();
		UIManager_script ui = Scenes.Script<UIManager_script>("GameManager");
		AudioSource music = ui.GetComponent<AudioSource>();
		ui.OnClickOnPause();
		Assert.NotNull(GameObject.Find("MidImage"));
		Assert.Null(GameObject.Find("Pause_button"));
		Assert.Equal(0, Time.timeScale);
		Assert.False(music.isPlaying);
		ui.OnClickOnResume();
		Assert.Null(GameObject.Find("MidImage"));
		Assert.NotNull(GameObject.Find("Pause_button"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(music.isPlaying);

		AssertLeadsTo("Level_Selection_One", ui.OnClickOnLevels);
		StartLevel();
		// The earlier load replaced the level, so the script is fetched again from the new
		// GameManager.
		AssertLeadsTo("Starting_screen", Scenes.Script<UIManager_script>("GameManager").OnClickOnExit);
	}

	[Fact]
	public void PauseCanvasStopsTimeAndResumesRestartsOrQuitsTheLevel()
	{
		StartLevel("Level_2");
		Assert.Null(GameObject.Find("PauseCanvas"));
		// GUI.Button returns true for this label during the frame's OnGUI, and Frame clears it
		// afterward.
		GUI.pressed = "Pause";
		Engine.Frame();
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(GameObject.Find("PauseCanvas"));
		Scenes.Script<PauseAndResume_script>("PauseMenu").UnActivateCanvas();
		Assert.Null(GameObject.Find("PauseCanvas"));
		Assert.Equal(1, Time.timeScale);

		Engine.Hit(Ball(), GameObject.FindGameObjectWithTag("Brick"), new Vector3());
		AssertLeadsTo("Level_2", Scenes.Script<PauseAndResume_script>("PauseMenu").RestartLevel);
		// The restart rebuilds the scene, so the brick broken before it is back.
		Assert.Equal(Scenes.RedBricks, GameObject.FindGameObjectsWithTag("Brick").Length);
		// Runs the rebuilt level's Starts, as Load's second frame does, before the ball is looked
		// up again.
		Engine.Frame();
		Engine.Hit(Ball(), GameObject.FindGameObjectWithTag("Brick"), new Vector3());
		AssertLeadsTo("Level_2", Scenes.Script<GameManager_script>("GameManager").RestartLevel);
		Assert.Equal(Scenes.RedBricks, GameObject.FindGameObjectsWithTag("Brick").Length);
		AssertLeadsTo("Starting_screen", Scenes.Script<GameManager_script>("GameManager").QuitLevel);
	}
}
