using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one static world, so tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the engine afresh with the example's scenes.</summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Engine.Reset();
		Engine.sceneBuilder = Scenes.Build;
	}

	/// <summary>Loads a scene at the first frame's end and runs the next, so its Awakes and Starts have run.</summary>
	protected static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Engine.Frame();
		Engine.Frame();
	}

	/// <summary>Enters a level with four lives, as the selection page leaves them.</summary>
	protected static void StartLevel(string scene = "Level_1")
	{
		PlayerPrefs.SetInt("currentlives", 4);
		Load(scene);
	}

	/// <summary>The ball hits every brick as often as it takes: red once, black twice.</summary>
	protected static void ClearLevel()
	{
		foreach (GameObject brick in GameObject.FindGameObjectsWithTag("Brick"))
			Engine.Hit(Ball(), brick, new Vector3());
		foreach (GameObject brick in GameObject.FindGameObjectsWithTag("BrickTwo"))
		{
			Engine.Hit(Ball(), brick, new Vector3());
			Engine.Hit(Ball(), brick, new Vector3());
		}
	}

	/// <summary>Loads a scene that finds a GameManager and a Canvas left over from play, and checks that it removes them.</summary>
	protected static void AssertLoadRemovesLeftovers(string scene)
	{
		Engine.sceneBuilder = name =>
		{
			Scenes.Build(name);
			new GameObject("GameManager") { tag = "Gamemanager" };
			new GameObject("Canvas") { tag = "Canvas" };
		};
		Load(scene);
		Assert.Null(GameObject.FindGameObjectWithTag("Gamemanager"));
		Assert.Null(GameObject.FindGameObjectWithTag("Canvas"));
		Engine.sceneBuilder = Scenes.Build;
	}

	/// <summary>A button's click, then the frame end where the load it asks for takes effect.</summary>
	protected static void AssertLeadsTo(string scene, System.Action click)
	{
		click();
		Engine.Frame();
		Assert.Equal(scene, Application.loadedLevelName);
	}

	protected static string Label(string name)
	{
		return GameObject.Find(name).GetComponent<Text>().text;
	}

	protected static GameObject Ball()
	{
		return GameObject.Find("Ball(Clone)");
	}
}
