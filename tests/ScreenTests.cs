/*
 * Checks the score screens, the delayed level loader and the level cheat keys. Buttons are clicked
 * by their label through Host. Results are read from Host.Labels, PlayerPrefs and
 * Application.loadedLevel.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : SceneTest
{
	[Fact]
	public void DisplayScoreShowsTheTableAndNoKeepsIt()
	{
		PlayerPrefs.SetInt("BulletHellScore1", 900);
		ScoreController();
		Make("Menu", 0, 0, 0.5f, typeof(DisplayScore));
		Run(1 / 60.0);
		Assert.Equal("1. 900\n2. 0\n3. 0\n4. 0\n5. 0", Host.Labels[0]);
		Host.Click("Clear data");
		Run(1 / 60.0);
		// Choosing No dismisses the question, so the later Yes click leaves the 900 in place.
		Host.Click("No");
		Run(0.1);
		Host.Click("Yes");
		Run(0.1);
		Assert.Equal("1. 900\n2. 0\n3. 0\n4. 0\n5. 0", Host.Labels[0]);
	}

	[Theory]
	[InlineData("Continue", 4)]
	[InlineData("Main Menu", 1)]
	public void EndLevelScoreDisplayShowsTheScoreAndItsButtonsLoadTheirLevels(string button, int level)
	{
		ScoreController();
		Score.score = 250;
		// GoTo = 4 is the level Continue must load, while Main Menu loads level 1. Either button
		// must remove the End object and keep the score at 250.
		Make("End", 0, 0, 0.5f, typeof(EndLevelScoreDisplay)).GetComponent<EndLevelScoreDisplay>().GoTo = 4;
		Host.Click(button);
		Run(1 / 60.0);
		Assert.Equal("1. 250", Host.Labels[0]);
		Assert.Equal(level, Application.loadedLevel);
		Assert.Null(GameObject.Find("End"));
		Assert.Equal(250, Score.score);
	}

	[Fact]
	public void FinalScoreDisplayRecordsTheFinishedGameOnceAndMainMenuLoads1()
	{
		ScoreController();
		Score.score = 300;
		Make("Final", 0, 0, 0.5f, typeof(FinalScoreDisplay));
		Run(0.1);
		// Changing the score after the first 0.1 s shows the game is recorded only once: key 1
		// holds 300 and key 2 stays 0.
		Score.score = 700;
		Run(0.1);
		Assert.Equal(300, PlayerPrefs.GetInt("BulletHellScore1"));
		Assert.Equal(0, PlayerPrefs.GetInt("BulletHellScore2"));
		Host.Click("Main Menu");
		Run(1 / 60.0);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void DelayedNextLevelLoadsNextLevelAfterLoadDelay()
	{
		DelayedNextLevel next = Make("Next", 0, 0, 0.5f, typeof(DelayedNextLevel)).GetComponent<DelayedNextLevel>();
		next.NextLevel = 3;
		next.LoadDelay = 2;
		// With LoadDelay 2, nothing is loaded at 1.9 s and level 3 is loaded by 2.1 s.
		Run(1.9);
		Assert.Equal(0, Application.loadedLevel);
		Run(0.2);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Theory]
	[InlineData("1", 2)]
	[InlineData("2", 4)]
	[InlineData("3", 6)]
	public void LevelCheatKeysLoadTheirLevels(string key, int level)
	{
		Make("Cheat", 0, 0, 0.5f, typeof(LevelCheat));
		// One frame of key 1, 2 or 3 loads level 2, 4 or 6.
		Hold(key, 1 / 60.0);
		Assert.Equal(level, Application.loadedLevel);
	}
}
