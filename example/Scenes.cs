/*
 * Builds the objects each scene holds, by scene name, when Engine applies a load at a frame's end;
 * Program and the tests install Build as Engine.sceneBuilder. The start, selection, game-over and
 * high-score screens are small, and every other name gets the one level layout. Objects made with
 * Engine.Prefab stay out of the scene for Instantiate to copy. Solid gives each object that
 * Engine.Hit touches the Collider it reads.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What each scene would hold: the objects the scripts look up, with the names, tags and inspector
/// values they read. Missing art (clips, materials) is blank.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Level uses these counts to make the bricks and to set the brick total, which is 3 here. The
	/// tests compare brick counts after a restart against RedBricks.
	/// </summary>
	public const int RedBricks = 2, BlackBricks = 1;

	/// <summary>The script on the named object, as a button's onClick or a test would reach it.</summary>
	public static T Script<T>(string objectName) where T : Component
	{
		// GameObject.Find searches only active objects in the scene, so an unknown or inactive
		// name gives null, and GetComponent then throws.
		return GameObject.Find(objectName).GetComponent<T>();
	}

	public static void Build(string scene)
	{
		// Any name not matched below builds the same level, so Level_1 through Level_20 are alike.
		if (scene == "Starting_screen")
		{
			GameObject screen = new GameObject("StartScreen");
			screen.AddComponent<AudioSource>();
			TestSize2_script start = screen.AddComponent<TestSize2_script>();
			start.Insertclip = new AudioClip();
			screen.AddComponent<HighScore_script>();
		}
		else if (scene == "Level_Selection_One")
			SelectionPage(2, 9).AddComponent<Level_Selection_1_script>();
		else if (scene == "Level_Selection_Two")
			SelectionPage(10, 18).AddComponent<Level_Selection_2_script>();
		else if (scene == "Level_Selection_Three")
			SelectionPage(19, 20).AddComponent<Level_Selection_3_script>();
		else if (scene == "Game_Over")
		{
			GameObject screen = new GameObject("GameOver");
			screen.AddComponent<Restart_script>();
			screen.AddComponent<HighScore_script>();
		}
		else if (scene == "HighScore_screen")
		{
			new GameObject("HighScoreScreen").AddComponent<HighScore_script>();
			foreach (string label in new[] { "F1Score", "SScore", "TScore", "F2Score", "F3Score" })
				new GameObject(label).AddComponent<Text>();
		}
		else
			Level();
	}

	/// <summary>A selection page with the lock overlays of its levels.</summary>
	static GameObject SelectionPage(int firstLock, int lastLock)
	{
		// SelectionPage(2, 9) makes Level_2_Locked through Level_9_Locked, eight overlays, with
		// both ends included.
		for (int level = firstLock; level <= lastLock; level++)
			new GameObject("Level_" + level + "_Locked");
		GameObject page = new GameObject("SelectionPage");
		page.AddComponent<Level_Unlocking_script>();
		return page;
	}

	static void Level()
	{
		GameObject manager = new GameObject("GameManager") { tag = "Gamemanager" };
		manager.AddComponent<AudioSource>();
		GameManager_script game = manager.AddComponent<GameManager_script>();
		game.clips = new[] { new AudioClip { name = "Song_1" }, new AudioClip { name = "Song_2" }, new AudioClip { name = "Song_3" } };
		// Prefab objects start Untagged, so the tag is set after creation; a copy made by
		// Instantiate carries it.
		game.lineProtectorOb = Engine.Prefab("LineProtector");
		game.lineProtectorOb.tag = "LineProtector";
		manager.AddComponent<UIManager_script>();

		new GameObject("Canvas") { tag = "Canvas" };
		foreach (string label in new[] { "Score_text", "Lives_text", "Highscore_text" })
			new GameObject(label).AddComponent<Text>();
		foreach (string name in new[] { "MidImage", "Start_button", "Pause_button" })
			new GameObject(name);

		GameObject paddleObject = Solid(new GameObject("Paddle") { tag = "Paddle" });
		paddleObject.transform.position = new Vector3(0, -15, 0);
		paddleObject.AddComponent<AudioSource>();
		Paddle_scripts paddle = paddleObject.AddComponent<Paddle_scripts>();
		// The level tests expect these values to give a 5-unit move for a 0.1 s frame at full axis
		// and an upward launch force of 300.
		paddle.paddleSpeed = 50;
		paddle.ballSpeed = 10;
		paddle.ballPrefab = Ball("Ball");
		paddle.specialballprefab = Ball("SpecialBall");
		paddle.beamPrefab = Engine.Prefab("Beam");
		paddle.beamPrefab.tag = "Beam";

		new GameObject("LevelManager").AddComponent<LevelManager_script>().totalnumbricks = RedBricks + BlackBricks;
		for (int i = 0; i < RedBricks; i++)
			Solid(new GameObject("Brick") { tag = "Brick" }).AddComponent<Bricks_scripts>();
		for (int i = 0; i < BlackBricks; i++)
			Solid(new GameObject("BrickTwo") { tag = "BrickTwo" }).AddComponent<BricksTwo_script>().originalScoring = 10;

		GameObject destroyer = Solid(new GameObject("Destroyer"));
		// As a trigger, the destroyer makes Engine.Hit send OnTriggerEnter to both sides instead
		// of OnCollisionEnter.
		destroyer.GetComponent<Collider>().isTrigger = true;
		destroyer.AddComponent<Destroyer_scripts>();
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<MainCamera_script>();
		new GameObject("FireParticles") { tag = "PSystem" }.AddComponent<ParticleSystem>();
		// The pause canvas is created active; the level tests expect it not to be found once the
		// level has started.
		new GameObject("PauseMenu").AddComponent<PauseAndResume_script>().canvasobject = new GameObject("PauseCanvas");
	}

	static GameObject Ball(string name)
	{
		GameObject ball = Solid(Engine.Prefab(name));
		// Both ball prefabs get the Ball tag, so a normal ball and a special ball are counted
		// together.
		ball.tag = "Ball";
		// The ball stays kinematic until launch; the level tests expect the start button to turn
		// this off.
		ball.AddComponent<Rigidbody>().isKinematic = true;
		ball.AddComponent<MeshRenderer>();
		Ball_scripts script = ball.AddComponent<Ball_scripts>();
		script.fireBallMaterial = new Material { name = "Fire" };
		script.normalBallMaterial = new Material { name = "Normal" };
		return ball;
	}

	static GameObject Solid(GameObject gameObject)
	{
		// Engine.Hit reads isTrigger from each side's Collider, so an object without one would
		// fail there.
		gameObject.AddComponent<Collider>();
		return gameObject;
	}
}
