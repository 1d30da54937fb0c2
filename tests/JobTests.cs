// One test a job, through the game as the example runs it.
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
	/// <summary>
	/// The local save file, which the save test reads and rewrites byte for byte.
	/// </summary>
	static string SavePath
	{
		get { return Path.Combine(Application.persistentDataPath, "ducksave.dat"); }
	}

	/// <summary>
	/// A fresh start shows Move1 with the tutorial and hides the menu and restart buttons. After
	/// SaveLevelStarted for sec 4 a restart resumes at Pushavator without the tutorial, and after
	/// Esc the next restart opens the Menu.
	/// </summary>
	[Fact]
	public void AFreshSaveOpensMove1WithTheTutorialAndASavedGameResumes()
	{
		Play.Start();
		Assert.Equal("Game", Play.Scene);
		Assert.Contains("Load Move1", Play.Output.ToString());
		Assert.True(Play.Active("Tutorial(Clone)") && Play.Active("DuckRollBtn"));
		Assert.False(Play.Active("MenuBtn") || Play.Active("RestartBtn"));

		GameManager.Instance.SaveLevelStarted("sec", 4);
		Play.Restart();
		Assert.Contains("Load Pushavator", Play.Output.ToString());
		Assert.True(Play.Active("MenuBtn") && !Play.Active("Tutorial(Clone)"));

		Play.Keys("esc");
		Play.Restart();
		Assert.Equal("Menu", Play.Scene);
	}

	[Fact]
	public void ArrowKeysRollTheDuck()
	{
		Play.Start();
		var start = Play.Duck.Position2D;
		// Right and left cancel, leaving up, which the assert expects to lower Position2D.y by
		// one.
		Play.Keys("right up left");
		Assert.Equal(start + new Vector2(0, -1), Play.Duck.Position2D);
	}

	[Fact]
	public void ASwipeRollsTheDuck()
	{
		Play.Start();
		var start = Play.Duck.Position2D;
		// A swipe with y = -1 is expected to raise Position2D.y by one.
		Play.Swipe(0, -1);
		Assert.Equal(start + new Vector2(0, 1), Play.Duck.Position2D);
	}

	[Fact]
	public void FinishingWithinGoldStepsIsGoldAboveIsSilverAndTheNextLevelLoads()
	{
		Play.Start();
		Play.Keys("right right right right");
		Assert.Equal(LevelCompletion.Gold, GameManager.Instance.GetLevelCompletion("ori", 0));
		Assert.Contains("Load Move2", Play.Output.ToString());
		Assert.Equal("2", Play.Text("LevelNumber"));

		Play.Start();
		// Six moves is past gold, so Silver; this holds only if Play.Start began a new save, since
		// a worse completion otherwise keeps the Gold set above.
		Play.Keys("up right right right right down");
		Assert.Equal(LevelCompletion.Silver, GameManager.Instance.GetLevelCompletion("ori", 0));
	}

	[Fact]
	public void FinishingAPacksLastLevelGoesToTheMenuOnTheNextPack()
	{
		Play.Start(pack: "ori", index: 31);
		// The moves that solve ori 31. Finishing a pack's last level returns to the Menu with sec
		// 0 open and both sec_0 and Previous shown.
		Play.Keys("up right right left left down down down right right right up left left up up down down down left right right up up right right right right up up");
		Assert.Equal("Menu", Play.Scene);
		Assert.Equal(LevelAvailability.Available, GameManager.Instance.GetLevelAvailability("sec", 0));
		Assert.True(Play.Active("sec_0") && Play.Active("Previous"));
	}

	/// <summary>
	/// Score shows steps left to gold: 4 at start, 3 after one move. Five moves is past gold and
	/// hides it with an x scale of 0; rewinding to four moves shows it again.
	/// </summary>
	[Fact]
	public void TheStepsLeftCounterCountsDownAndHidesPastGold()
	{
		Play.Start();
		Assert.Equal("4", Play.Text("Score"));
		Play.Keys("up");
		Assert.Equal("3", Play.Text("Score"));
		Play.Keys("down down up down");
		Assert.Equal(0, GameObject.Find("Score").transform.localScale.x);
		Play.Keys("z");
		Assert.Equal(1, GameObject.Find("Score").transform.localScale.x);
	}

	[Fact]
	public void RewindUndoesAMoveWithWhatItCaused()
	{
		Play.Start(pack: "ori", index: 5);
		var start = Play.Board;
		Play.Keys("right");
		// One move right also changes the board away from the duck, with 'B' at index 23; rewind
		// must restore the whole board and the starting Score of 11.
		Assert.Equal('B', Play.Board[2 * 10 + 3]);
		Play.Keys("z");
		Assert.Equal(start, Play.Board);
		Assert.Equal("11", Play.Text("Score"));
	}

	[Fact]
	public void RestartSetsTheLevelBack()
	{
		Play.Start(pack: "ori", index: 5);
		var start = Play.Board;
		Play.Keys("right right");
		Play.Click("RestartBtn");
		Assert.Equal(start, Play.Board);
		Assert.Equal("11", Play.Text("Score"));
	}

	/// <summary>
	/// On Android, skipping ori 1 plays a rewarded video, saves Skipped and loads OyBoulder1.
	/// </summary>
	[Fact]
	public void SkippingTakesARewardedVideoOnMobileAndIsFreeAfterThePurchase()
	{
		Play.Start("Android", pack: "ori", index: 1);
		Play.Click("NextBtn");
		Assert.Contains("Unity Ads: showing ad rewardedVideo", Play.Output.ToString());
		Assert.Equal(LevelCompletion.Skipped, GameManager.Instance.GetLevelCompletion("ori", 1));
		Assert.Contains("Load OyBoulder1", Play.Output.ToString());

		Play.Start("Android", pack: "ori", index: 1);
		// The purchase goes straight to Inapp and r restarts the level before the free skip. No ad
		// line may appear, which needs the second Play.Start to begin an empty Output, as the
		// first run printed one.
		Inapp.Instance.ProcessPurchase(new PurchaseEventArgs(new Product("duckroll.noads")));
		Play.Keys("r");
		Play.Click("NextBtnFree");
		Assert.Equal(LevelCompletion.Skipped, GameManager.Instance.GetLevelCompletion("ori", 1));
		Assert.DoesNotContain("Unity Ads: showing", Play.Output.ToString());
	}

	[Fact]
	public void MuteStopsTheMusicAndIsSaved()
	{
		Play.Start();
		// m toggles the MusicGame source; the mute outlives a restart through the save, and m
		// again plays it.
		var music = GameObject.Find("Sounds").GetComponents<AudioSource>().First(s => s.clip != null && s.clip.name == "MusicGame");
		Assert.True(music.isPlaying);
		Play.Keys("m");
		Assert.False(music.isPlaying);
		Play.Restart();
		Assert.True(GameManager.Instance.GetMute());
		music = GameObject.Find("Sounds").GetComponents<AudioSource>().First(s => s.clip != null && s.clip.name == "MusicGame");
		Assert.False(music.isPlaying);
		Play.Keys("m");
		Assert.True(music.isPlaying);
	}

	/// <summary>
	/// Esc from sec 3 opens the Menu with the sec_3 button shown; that button starts the level and
	/// MenuBtn leaves it.
	/// </summary>
	[Fact]
	public void EscapeGoesBackToTheMenu()
	{
		Play.Start(pack: "sec", index: 3);
		Play.Keys("esc");
		Assert.Equal("Menu", Play.Scene);
		Assert.True(Play.Active("sec_3"));

		Play.Click("sec_3");
		Play.Click("MenuBtn");
		Assert.Equal("Menu", Play.Scene);
	}

	[Fact]
	public void TheMenuShowsThePacksAndStartsOnlyAvailableLevels()
	{
		Play.Start();
		Play.Keys("esc");
		// All pack panels and tri's last button count as active at once, and Previous is hidden on
		// the first page. Clicking the locked ori_1 keeps the Menu.
		Assert.True(Play.Active("ori_panel") && Play.Active("sec_panel") && Play.Active("tri_panel") && Play.Active("tri_31"));
		Assert.False(Play.Active("Previous"));
		Play.Click("ori_1");
		Assert.Equal("Menu", Play.Scene);

		// A leftward swipe turns the page and shows Previous; Previous, Next, Previous ends back
		// on the first page.
		Play.Swipe(-1, 0);
		Assert.True(Play.Active("Previous"));
		Play.Click("Previous");
		Play.Click("Next");
		Play.Click("Previous");
		Assert.False(Play.Active("Previous"));
		Play.Click("ori_0");
		// Once ori_0 is solved, clicking ori_1 loads Move2, checked on the last Load line of the
		// output.
		Play.Keys("right right right right");
		Play.Keys("esc");
		Play.Click("ori_1");
		Assert.Equal("Game", Play.Scene);
		Assert.EndsWith("Load Move2", Play.Output.ToString().Split('\n').Last(l => l.StartsWith("Load")).Trim());
	}

	/// <summary>
	/// The purchase flow here declines and noAds stays false. A purchase fed to Inapp directly,
	/// with Settle letting the menu catch up, greys out RemoveAds; ori 9 then offers the free skip
	/// and shows no interstitial.
	/// </summary>
	[Fact]
	public void TheBillingStandInDeclinesAndAPurchaseStopsTheAds()
	{
		Play.Start("Android", pack: "ori", index: 9);
		Play.Keys("esc");
		Play.Click("OptionsBtn");
		Play.Click("RemoveAds");
		Assert.Contains("Unity IAP: purchase of duckroll.noads declined", Play.Output.ToString());
		Assert.False(GameManager.Instance.GetNoAds());

		Inapp.Instance.ProcessPurchase(new PurchaseEventArgs(new Product("duckroll.noads")));
		Play.Settle();
		Assert.False(GameObject.Find("RemoveAds").GetComponent<Button>().interactable);
		Play.Click("ori_9");
		Play.Keys("r r");
		Assert.True(Play.Active("NextBtnFree") && !Play.Active("NextBtn"));
		Assert.DoesNotContain("AdMob: showing", Play.Output.ToString());
	}

	[Fact]
	public void TheSaveFileIsWrittenAndReadBack()
	{
		Play.Start();
		Play.Keys("right right right right");
		// The bytes the Gold completion wrote are kept, the save cleared and the bytes put back,
		// so the restart can only find Gold by reading this file.
		var written = File.ReadAllBytes(SavePath);
		GameManager.Instance.ClearSaveGame();
		File.WriteAllBytes(SavePath, written);
		Play.Restart();
		Assert.Equal(LevelCompletion.Gold, GameManager.Instance.GetLevelCompletion("ori", 0));
		Assert.Contains("Load Move2", Play.Output.ToString());

		// a save cut short, as by the app killed while writing it: the manager starts on a new one
		File.WriteAllBytes(SavePath, written.Take(written.Length / 2).ToArray());
		// The constructor is not public, hence CreateInstance with true; this second instance must
		// read the cut file and report ori 0 as NotCompleted.
		var started = (GameManager)System.Activator.CreateInstance(typeof(GameManager), true);
		Assert.Equal(LevelCompletion.NotCompleted, started.GetLevelCompletion("ori", 0));
	}

	[Fact]
	public void AchievementsArePostedWhenSignedIn()
	{
		Play.Start("Android");
		// Sec levels 1 to 9 are marked done in one step each before ori 0 is solved;
		// learning_to_roll must then be posted and they_see_me_rollin not, and clicking Score
		// lists the unlocked one.
		for (int i = 1; i < 10; i++)
		{
			GameManager.Instance.SaveLevelCompleted("sec", i, 1);
		}
		Play.Keys("right right right right");
		Assert.Contains("achievement " + GooglePlayIds.achievement_learning_to_roll, Play.Output.ToString());
		Assert.DoesNotContain(GooglePlayIds.achievement_they_see_me_rollin, Play.Output.ToString());
		Play.Click("Score");
		Assert.Contains("achievements unlocked: " + GooglePlayIds.achievement_learning_to_roll, Play.Output.ToString());
	}

	[Fact]
	public void SignInMergesTheCloudSaveAndCompletionsAreWrittenToIt()
	{
		Play.Start("Android");
		// A save with Gold on tri 5 is put in the cloud file before the restart, so signing in
		// must merge it, and the later ori 0 Gold must be written to that same file beside it.
		var cloud = Path.Combine(Application.persistentDataPath + "-cloud", "ducksave-gpgs");
		var other = new SaveGame { levelData = new System.Collections.Generic.Dictionary<string, LevelCompletion> { { "tri_5", LevelCompletion.Gold } } };
		Directory.CreateDirectory(Path.GetDirectoryName(cloud));
		using (var file = File.Create(cloud))
		{
			new BinaryFormatter().Serialize(file, other);
		}
		Play.Restart();
		Assert.Equal(LevelCompletion.Gold, GameManager.Instance.GetLevelCompletion("tri", 5));
		Assert.Equal(GooglePlayLoginStatus.Success, GameManager.Instance.GetGooglePlayLoginStatus());

		Play.Keys("right right right right");
		SaveGame saved;
		using (var file = File.OpenRead(cloud))
		{
			saved = (SaveGame)new BinaryFormatter().Deserialize(file);
		}
		Assert.Equal(LevelCompletion.Gold, saved.levelData["ori_0"]);
		Assert.Equal(LevelCompletion.Gold, saved.levelData["tri_5"]);
	}

	/// <summary>
	/// Index 7 is ori's eighth level, so two restarts there show no interstitial; one restart on
	/// index 8 does.
	/// </summary>
	[Fact]
	public void InterstitialsShowOnRestartsPastPackOnesFirstEightLevels()
	{
		Play.Start(pack: "ori", index: 7);
		Play.Keys("r r");
		Assert.DoesNotContain("AdMob: showing", Play.Output.ToString());

		Play.Start(pack: "ori", index: 8);
		Play.Keys("r");
		Assert.Contains("AdMob: showing", Play.Output.ToString());
	}

	[Fact]
	public void TheAnalyticsEventIsSentOnTheFirstCompletionOnly()
	{
		Play.Start();
		Play.Keys("right right right right");
		Assert.Contains("lvl.done.ori_0", Play.Output.ToString());
		Play.Keys("esc");
		Play.Click("ori_0");
		Play.Keys("right right right right");
		// Solving ori_0 twice must leave exactly one output line with its lvl.done event.
		Assert.Single(Play.Output.ToString().Split('\n'), l => l.Contains("lvl.done.ori_0"));
	}

	[Fact]
	public void EveryLevelOfTheThreePacksOpensWithADuckAndAGoal()
	{
		// Three packs of 32 levels, 96 starts; each must load the class GetLevel names, with
		// exactly one Hero and at least one Goal.
		foreach (var pack in new[] { "ori", "sec", "tri" })
		{
			for (int i = 0; i < 32; i++)
			{
				Play.Start(pack: pack, index: i);
				Assert.Equal("Game", Play.Scene);
				Assert.Contains("Load " + GameManager.Instance.GetLevel(pack, i).GetType().Name, Play.Output.ToString());
				Assert.Single(Play.World, o => o.Type == LevelObjectType.Hero);
				Assert.Contains(Play.World, o => o.Type == LevelObjectType.Goal);
			}
		}
	}
}
