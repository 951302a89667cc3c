/*
 * Checks the non-level screens. Each test loads a scene, calls its script's button handlers
 * through Scenes.Script, and asserts the scene reached, the PlayerPrefs values written, the audio
 * played and the ad banner requested. Other tests check the high-score table and the camera's
 * field of view. A handler usually leaves another scene loaded, so the test reloads the source
 * scene before calling the next handler. Where calls chain, each one uses the scene the previous
 * handler led to.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class ScreenTests : GameTest
{
	[Fact]
	public void StartScreenRemovesLeftoversPlaysTheIntroAndLeads()
	{
		AssertLoadRemovesLeftovers("Starting_screen");
		TestSize2_script start = Scenes.Script<TestSize2_script>("StartScreen");
		AudioSource source = start.GetComponent<AudioSource>();
		// The start screen must be playing its Insertclip through its own AudioSource.
		Assert.True(source.isPlaying);
		Assert.Same(start.Insertclip, source.clip);

		AssertLeadsTo("Level_Selection_One", start.StartNewLevel);
		Load("Starting_screen");
		AssertLeadsTo("HighScore_screen", Scenes.Script<TestSize2_script>("StartScreen").HighScore);
		// quitRequested is false before QuitThisApplication and true after it.
		Assert.False(Application.quitRequested);
		Load("Starting_screen");
		Scenes.Script<TestSize2_script>("StartScreen").QuitThisApplication();
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void SelectionPagesResetTheRunAndLinkLevelsAndPages()
	{
		// Non-default values go in first, so the reset to 4 lives and a score of 0 can be seen.
		PlayerPrefs.SetInt("currentlives", 1);
		PlayerPrefs.SetInt("currentlevelscore", 50);
		AssertLoadRemovesLeftovers("Level_Selection_One");
		Assert.Equal(4, PlayerPrefs.GetInt("currentlives"));
		Assert.Equal(0, PlayerPrefs.GetInt("currentlevelscore"));

		AssertLeadsTo("Level_1", Scenes.Script<Level_Selection_1_script>("SelectionPage").OnClickOnLevel1);
		Load("Level_Selection_One");
		// From here each call uses the page the previous handler reached: Two, then Three, then
		// back to Two.
		AssertLeadsTo("Level_Selection_Two", Scenes.Script<Level_Selection_1_script>("SelectionPage").OnClickOnNext);
		AssertLeadsTo("Level_Selection_Three", Scenes.Script<Level_Selection_2_script>("SelectionPage").OnClickOnNext);
		AssertLeadsTo("Level_Selection_Two", Scenes.Script<Level_Selection_3_script>("SelectionPage").OnClickOnPrevious);
		AssertLeadsTo("Level_18", Scenes.Script<Level_Selection_2_script>("SelectionPage").OnClickOnLevel18);
		Load("Level_Selection_Three");
		AssertLeadsTo("Level_20", Scenes.Script<Level_Selection_3_script>("SelectionPage").OnClickOnLevel20);
		Load("Level_Selection_Two");
		AssertLeadsTo("Starting_screen", Scenes.Script<Level_Selection_2_script>("SelectionPage").OnClickOnBack);
	}

	[Fact]
	public void ReachingALevelUnlocksTheNextOnItsPage()
	{
		// Reaching Level_3 stores Level3 = 1. On page one, only the Level_4_Locked marker
		// disappears, while those for levels 2 and 5 remain.
		StartLevel("Level_3");
		Assert.Equal(1, PlayerPrefs.GetInt("Level3"));
		Load("Level_Selection_One");
		Assert.Null(GameObject.Find("Level_4_Locked"));
		Assert.NotNull(GameObject.Find("Level_2_Locked"));
		Assert.NotNull(GameObject.Find("Level_5_Locked"));
	}

	[Fact]
	public void GameOverResetsTheRunRequestsABannerAndLeads()
	{
		// Cleared first, so the banner checked is the one this load requested and not one left
		// from an earlier test.
		BannerView.lastLoaded = null;
		PlayerPrefs.SetInt("currentlevelscore", 50);
		AssertLoadRemovesLeftovers("Game_Over");
		Assert.Equal(0, PlayerPrefs.GetInt("currentlevelscore"));
		Assert.Equal(4, PlayerPrefs.GetInt("currentlives"));
		BannerView banner = BannerView.lastLoaded;
		Assert.Equal((320, 50), (banner.adSize.width, banner.adSize.height));
		Assert.Equal(AdPosition.Top, banner.position);
		Assert.NotNull(banner.request);

		AssertLeadsTo("Level_1", Scenes.Script<Restart_script>("GameOver").OnClickOnRestart);
		Load("Game_Over");
		AssertLeadsTo("Starting_screen", Scenes.Script<Restart_script>("GameOver").OnClickOnExit);
	}

	[Fact]
	public void HighScoreScreenShowsTheTableAndGoesBack()
	{
		// The stored best of 120 shows in the first row, and unset rows show 0.
		PlayerPrefs.SetInt("highscorestring", 120);
		Load("HighScore_screen");
		Assert.EndsWith(" 120", Label("F1Score"));
		Assert.EndsWith(" 0", Label("SScore"));
		Assert.EndsWith(" 0", Label("F3Score"));
		AssertLeadsTo("Starting_screen", Scenes.Script<HighScore_script>("HighScoreScreen").BackButtonPressed);
	}

	/// <summary>
	/// The table is seeded 500 to 100. A best or current score goes into its sorted slot, lower
	/// entries shift down and the last drops. For example, 350 gives 500, 400, 350, 300, 200. Ties
	/// (500, 400) leave it unchanged.
	/// </summary>
	[Theory]
	[InlineData(600, 0, new[] { 600, 500, 400, 300, 200 })]
	[InlineData(0, 450, new[] { 500, 450, 400, 300, 200 })]
	[InlineData(0, 350, new[] { 500, 400, 350, 300, 200 })]
	[InlineData(0, 250, new[] { 500, 400, 300, 250, 200 })]
	[InlineData(0, 150, new[] { 500, 400, 300, 200, 150 })]
	[InlineData(500, 400, new[] { 500, 400, 300, 200, 100 })]
	public void TableFoldsTheBestOrTheCurrentScoreIntoItsSlot(int best, int current, int[] slots)
	{
		// Keys run from the top slot to the fifth.
		string[] keys = { "fhighscore_st", "shighscore_st", "thighscore_st", "fourthhighscore_st", "fivthhighscore_st" };
		for (int i = 0; i < 5; i++)
			PlayerPrefs.SetInt(keys[i], 500 - 100 * i);
		PlayerPrefs.SetInt("highscorestring", best);
		PlayerPrefs.SetInt("currentlevelscore", current);
		Load("HighScore_screen");
		Assert.Equal(slots, System.Array.ConvertAll(keys, PlayerPrefs.GetInt));
	}

	[Theory]
	[InlineData(800, 1280, 60)]
	[InlineData(600, 1024, 63)]
	[InlineData(480, 854, 65)]
	[InlineData(480, 800, 62)]
	[InlineData(320, 480, 57)]
	[InlineData(1080, 1920, 45)]
	public void CameraFitsItsFieldOfViewToListedResolutions(int width, int height, float fieldOfView)
	{
		Screen.width = width;
		Screen.height = height;
		// The builder presets the camera to 45 before the level starts, so any other value comes
		// from the resolution; 1080×1920 expects 45 and so leaves it unchanged.
		Engine.sceneBuilder = scene =>
		{
			Scenes.Build(scene);
			GameObject.Find("Main Camera").GetComponent<Camera>().fieldOfView = 45;
		};
		StartLevel();
		Assert.Equal(fieldOfView, GameObject.Find("Main Camera").GetComponent<Camera>().fieldOfView);
	}
}
