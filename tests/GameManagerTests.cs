// GameManager's rules: which levels are open, which comes next, and how two saves merge.
using System;
using System.Collections.Generic;
using Xunit;

public class GameManagerTests
{
	static GameManager Game
	{
		get { return GameManager.Instance; }
	}

	/// <summary>
	/// Level 0 of ori starts open and level 1 locked, and a skip opens the next level just as a
	/// completion does. Sec's first level stays locked until ori's level 31 is done, with levels 3
	/// to 30 never touched, and level 7 of tst is expected open with nothing played.
	/// </summary>
	[Fact]
	public void ALevelOpensWhenThePreviousOneIsDoneOrSkippedAndKeepsItsBestResult()
	{
		Play.Start();
		Assert.Equal(LevelAvailability.Available, Game.GetLevelAvailability("ori", 0));
		Assert.Equal(LevelAvailability.Unavailable, Game.GetLevelAvailability("ori", 1));
		Game.SaveLevelSkipped("ori", 0);
		Assert.Equal(LevelAvailability.Available, Game.GetLevelAvailability("ori", 1));
		// Finishing in exactly the level's own gold count gives Gold; the 1000-step finish right
		// after must not lower it.
		Game.SaveLevelCompleted("ori", 1, Game.GetStepsForLevel("ori", 1));
		Game.SaveLevelCompleted("ori", 1, 1000);
		Assert.Equal(LevelAvailability.Gold, Game.GetLevelAvailability("ori", 1));
		Game.SaveLevelCompleted("ori", 2, 1000);
		Assert.Equal(LevelAvailability.Completed, Game.GetLevelAvailability("ori", 2));
		Assert.Equal(LevelAvailability.Unavailable, Game.GetLevelAvailability("sec", 0));
		Game.SaveLevelCompleted("ori", 31, 1000);
		Assert.Equal(LevelAvailability.Available, Game.GetLevelAvailability("sec", 0));
		Assert.Equal(LevelAvailability.Available, Game.GetLevelAvailability("tst", 7));
	}

	[Fact]
	public void TheNextLevelFollowsThePackThenTheNextPackThenTheEnd()
	{
		// Inside a pack the next level is index + 1; after index 31 it is index 0 of the following
		// pack, and after tri's last one it is level 0 of the_end.
		Assert.Equal(new LevelInfo { packId = "ori", levelNr = 6 }, Game.GetNext("ori", 5));
		Assert.Equal(new LevelInfo { packId = "sec", levelNr = 0 }, Game.GetNext("ori", 31));
		Assert.Equal(new LevelInfo { packId = "the_end", levelNr = 0 }, Game.GetNext("tri", 31));
	}

	[Fact]
	public void MergingKeepsTheBetterResultsThePurchaseAndTheNewerSettings()
	{
		var older = new SaveGame
		{
			levelData = new Dictionary<string, LevelCompletion> { { "ori_0", LevelCompletion.Gold }, { "ori_1", LevelCompletion.Skipped } },
			noAds = true,
			mute = false,
			lastModified = new DateTime(2020, 1, 1)
		};
		var newer = new SaveGame
		{
			levelData = new Dictionary<string, LevelCompletion> { { "ori_0", LevelCompletion.Silver }, { "ori_1", LevelCompletion.Silver }, { "sec_3", LevelCompletion.NotCompleted } },
			mute = true,
			lastLevelStarted = new LevelInfo { packId = "sec", levelNr = 3 },
			lastSceneOpened = "Menu",
			lastModified = new DateTime(2021, 1, 1)
		};
		// Per level the better result wins, Gold over Silver and Silver over Skipped, and sec_3,
		// in one save only, is kept. noAds survives though only the older save has it; mute,
		// lastLevelStarted and lastSceneOpened come from the save with the later lastModified.
		var merged = Game.MergeSaveGames(older, newer);
		Assert.Equal(LevelCompletion.Gold, merged.levelData["ori_0"]);
		Assert.Equal(LevelCompletion.Silver, merged.levelData["ori_1"]);
		Assert.Equal(LevelCompletion.NotCompleted, merged.levelData["sec_3"]);
		Assert.True(merged.noAds && merged.mute);
		Assert.Equal(newer.lastLevelStarted, merged.lastLevelStarted);
		Assert.Equal("Menu", merged.lastSceneOpened);
	}
}
