// The rules of the board (Main.StartMove and Resolve, Queries), played through the game.
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests
{
	/// <summary>
	/// Board prints world y from -3 to 3, one line each, so Row(0) is y = -3 and Row(3) is the
	/// middle row at y = 0.
	/// </summary>
	static string Row(int y)
	{
		return Play.Board.Split('\n')[y];
	}

	/// <summary>
	/// Takes the same column and row indices that Row reads and shifts them to world positions; for
	/// example, At(3, 3, ...) looks at (-1, 0). It returns null when no object of that type stands
	/// there.
	/// </summary>
	static LevelObject At(int x, int y, LevelObjectType type)
	{
		return Play.World.FirstOrDefault(o => o.Type == type && o.Position2D == new Vector2(x - 4, y - 3));
	}

	[Fact]
	public void BouldersFillPitsAndADuckInAnOpenPitIsStuck()
	{
		// Play.Level puts this level in the "ori" pack's first slot with 99 gold, so each test
		// below starts from a fresh save.
		Play.Level("sssssssss", "snnnnnnns", "snnnnnnns", "snxbPPgns", "snnnnnnns", "snnnnnnns", "sssssssss");
		Play.Keys("right");
		// The capital B comes from Board's Letter, which upper-cases any object (other than goals
		// and elevators) whose height is below 0.1.
		Assert.Equal("snnxBPgns", Row(3));
		Play.Keys("right right right right");
		Assert.Equal("snnnBXgns", Row(3));
	}

	[Fact]
	public void LogGroupsRollAcrossAndSlideAlong()
	{
		Play.Level("sssssssss", "snnnnnnns", "snnnnnnns", "snxhhnnns", "snnnnnnns", "snnnnnnns", "sssssssss");
		Play.Keys("right");
		Assert.Equal("snnxhhnns", Row(3));
		Play.Keys("down right up");
		Assert.Equal("snnnhhnns", Row(2));
		// Every HorizontalLog must end up lying along the same rotation after the rolls, not only
		// one of them.
		Assert.All(Play.World.Where(o => o.Type == LevelObjectType.HorizontalLog), o => Assert.True(o.Object.rotation == Quaternion.Euler(0, 90, 0)));
		// Counts the group ids shared by exactly two objects; there must be exactly one such id,
		// so the two logs still form one group.
		Assert.Single(Play.World.Select(o => o.GroupId).Where(g => Play.World.Count(o => o.GroupId == g) == 2).Distinct());
	}

	[Fact]
	public void ALoneLogStandsUpRolledAlongItsLengthAndLiesDownAgain()
	{
		Play.Level("sssssssss", "snnnnnnns", "snnnnnnns", "snxhnnnns", "snnnnnnns", "snnnnnnns", "sssssssss");
		Play.Keys("right");
		var log = At(4, 3, LevelObjectType.HorizontalLog);
		// The first push turns the lone log upright: a rotation of 270 around x on top of the 90
		// around y it lies with.
		Assert.True(log.Object.rotation == Quaternion.Euler(270, 90, 0));
		Play.Keys("right");
		Assert.Same(log, At(5, 3, LevelObjectType.HorizontalLog));
		Assert.True(log.Object.rotation == Quaternion.Euler(0, 90, 0));
		Play.Keys("up right down");
		Assert.Same(log, At(5, 4, LevelObjectType.HorizontalLog));
		Assert.True(log.Object.rotation == Quaternion.Euler(0, 90, 0));

		// a standing log's roll rewound rolls again as it did the first time
		Play.Level("sssssssss", "snnnnnnns", "snnnnnnns", "snxhnnnns", "snnnnnnns", "snnnnnnns", "sssssssss");
		// The z press comes after the roll and before the final down, so the assertions check the
		// log after that roll has been replayed.
		Play.Keys("right up right down z down");
		log = At(4, 4, LevelObjectType.HorizontalLog);
		Assert.True(log.Object.rotation == Quaternion.identity);
	}

	[Fact]
	public void ABoulderOnTheToggleOpensTheDoor()
	{
		Play.Level("sssssssss", "sssssssss", "snnnnsnns", "sxbtndgns", "snnnnsnns", "sssssssss", "sssssssss");
		// Column 5 of row 3 is the door cell; it should show lower case before anything moves.
		Assert.Equal('d', Row(3)[5]);
		Play.Keys("right");
		Assert.Equal("snxbnDgns", Row(3));
		Play.Keys("down right right up right right");
		// The test level sits at index 0 of "ori", so finishing it is recorded there.
		Assert.Equal(LevelCompletion.Gold, GameManager.Instance.GetLevelCompletion("ori", 0));
	}

	[Fact]
	public void AnElevatorLiftsWhatFallsOntoItAndSinksWhenLeft()
	{
		Play.Level("sssssssss", "snnnnnnns", "snnnnnnns", "sxbennngs", "snnnnnnns", "snnnnnnns", "sssssssss");
		Play.Keys("right");
		var elevator = At(3, 3, LevelObjectType.Elevator);
		// The last argument is the number of decimal places to compare, so 0.5 only has to match
		// to three decimals.
		Assert.Equal(0.5f, At(3, 3, LevelObjectType.Boulder).Object.position.y, 3);
		Assert.Equal(-0.5f, elevator.Object.position.y, 3);
		Play.Keys("right right");
		Assert.Equal(-1.5f, elevator.Object.position.y, 3);
		Assert.Equal("snnexbngs", Row(3));
	}

	[Fact]
	public void MinesBlowUpWithWhatEntersThemAndKamikazeBlocksWithWhatTheyHit()
	{
		Play.Level("sssssssss", "snnnnnnns", "snnnnnnns", "sxbmnnngs", "snnnnnnns", "snnnnnnns", "sssssssss");
		Play.Keys("right");
		Assert.Equal("snxnnnngs", Row(3));
		Play.Level("sssssssss", "snnnnnnns", "snnnnnnns", "sxkbnnngs", "snnnnnnns", "snnnnnnns", "sssssssss");
		Play.Keys("right");
		Assert.Equal("snxnnnngs", Row(3));
		Assert.DoesNotContain(Play.World, o => o.Type == LevelObjectType.Kamikaze || o.Type == LevelObjectType.Boulder);
	}

	[Fact]
	public void LavaSwallowsWhatFallsInAndAStatueLostOpensTheStatueDoors()
	{
		Play.Level("sssssssss", "snnnnnnns", "snnnnnnns", "sxoLnnqns", "snnnnnnns", "snnnnnnns", "sssssssss");
		Play.Keys("right");
		Assert.Equal("snxLnngns", Row(3));
		// Output is the writer Console was redirected to at Restart, so this catches any exception
		// text printed since the level began.
		Assert.DoesNotContain("Exception", Play.Output.ToString());
		Assert.DoesNotContain(Play.World, o => o.Type == LevelObjectType.Olmec || o.Type == LevelObjectType.OlmecDoor);
		Play.Keys("up right right right right down");
		Assert.Equal(LevelCompletion.Gold, GameManager.Instance.GetLevelCompletion("ori", 0));
	}

	[Fact]
	public void FattiesRollWithTheDuck()
	{
		Play.Level("sssssssss", "snnnnnnns", "snnnnnnns", "sxnnnfnss", "snnnnnnns", "snnnnnngs", "sssssssss");
		Play.Keys("right");
		Assert.Equal("snxnnnfss", Row(3));
		Play.Keys("right");
		Assert.Equal("snnxnnfss", Row(3));

		// with the duck drowned the fatty still rolls, and each roll is a step
		Play.Level("sssssssss", "snnnnnnns", "snnnnnnns", "sxLnnfnns", "snnnnnnns", "snnnnnngs", "sssssssss");
		Play.Keys("right right");
		Assert.Equal("snLnnnnfs", Row(3));
		// The level started with 99, so after two presses the score reads 97: one off for each
		// press.
		Assert.Equal("97", Play.Text("Score"));
	}
}
