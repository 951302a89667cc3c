using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: loads Starting_screen and plays one game through as a player and the physics
/// would, printing what the scripts computed at each step.
/// </summary>
public static class Program
{
	static readonly string[] labels = { "Score_text", "Lives_text", "Highscore_text", "F1Score", "SScore", "TScore", "F2Score", "F3Score" };

	public static void Main()
	{
		Engine.sceneBuilder = Scenes.Build;
		Application.LoadLevel("Starting_screen");
		Run("start");
		Click(Scenes.Script<TestSize2_script>("StartScreen").StartNewLevel, "New Game");
		Click(Scenes.Script<Level_Selection_1_script>("SelectionPage").OnClickOnLevel1, "Level 1");
		Click(Scenes.Script<UIManager_script>("GameManager").OnClickOnStart, "Start");

		GameObject paddle = GameObject.Find("Paddle");
		GameObject ball = GameObject.Find("Ball(Clone)");
		Input.axes["Horizontal"] = 1;
		Run("paddle moved right");
		Input.axes["Horizontal"] = 0;
		Engine.Hit(ball, paddle, paddle.transform.position + new Vector3(1, 0, 0));
		Console.WriteLine("  paddle x " + paddle.transform.position.x + ", ball force " + ball.GetComponent<Rigidbody>().addedForce.x + ", " + ball.GetComponent<Rigidbody>().addedForce.y);
		foreach (GameObject brick in GameObject.FindGameObjectsWithTag("Brick"))
		{
			Engine.Hit(ball, brick, brick.transform.position);
			Run("red brick hit");
		}
		GameObject blackBrick = GameObject.FindGameObjectWithTag("BrickTwo");
		Engine.Hit(ball, blackBrick, blackBrick.transform.position);
		Run("black brick hit once");
		Engine.Hit(ball, blackBrick, blackBrick.transform.position);
		Run("black brick hit twice");

		while (Application.loadedLevelName != "Game_Over")
		{
			Engine.Hit(GameObject.Find("Destroyer"), GameObject.Find("Ball(Clone)"), new Vector3());
			Run("ball lost");
		}
		Console.WriteLine("  banner requested: " + GoogleMobileAds.Api.BannerView.lastLoaded.adUnitId);
		Click(Scenes.Script<Restart_script>("GameOver").OnClickOnExit, "Exit");
		Click(Scenes.Script<TestSize2_script>("StartScreen").HighScore, "High Score");
	}

	/// <summary>A button's click, as its onClick would call the script.</summary>
	static void Click(Action onClick, string button)
	{
		onClick();
		Run("clicked " + button);
	}

	/// <summary>Runs frames enough for a scene load to take effect and start, then prints what the labels show.</summary>
	static void Run(string step)
	{
		Engine.Frame();
		Engine.Frame();
		Console.WriteLine(Application.loadedLevelName + ": " + step);
		foreach (string label in labels)
			if (GameObject.Find(label))
				Console.WriteLine("  " + GameObject.Find(label).GetComponent<Text>().text);
	}
}
