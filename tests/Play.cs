// Drives the game as the example does: a fresh data folder, the PreGame scene first, frames run,
// keys pressed and buttons clicked. One static world, so the tests run one at a time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

class TestLevel : LevelBase
{
	public TestLevel(int gold, string[] rows)
	{
		this.gold = gold;
		level = new MapTile[rows.Length, rows[0].Length];
		for (int y = 0; y < rows.Length; y++)
		{
			for (int x = 0; x < rows[y].Length; x++)
			{
				level[y, x] = (MapTile)typeof(LevelBase).GetField(rows[y][x].ToString()).GetValue(null);
			}
		}
	}
}

static class Play
{
	const BindingFlags Hidden = BindingFlags.Instance | BindingFlags.NonPublic;
	static LevelBase move1;

	public static StringWriter Output;

	// Starts the game at PreGame with a fresh save, at level index of pack (default: as a new player),
	// with level, where given, in the first pack's first place instead of Move1
	public static void Start(string platform = "LinuxPlayer", string pack = "", int index = 0, LevelBase level = null)
	{
		var first = Pack("ori").Levels;
		move1 = move1 ?? first[0];
		first[0] = level ?? move1;
		Engine.DataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString());
		Engine.Platform = platform;
		GameManager.Instance.ClearSaveGame();
		typeof(GameManager).GetField("lastLevelCompletedFirstTime", Hidden).SetValue(GameManager.Instance, false);
		if (pack != "")
		{
			GameManager.Instance.SaveLevelStarted(pack, index);
		}
		Restart();
	}

	// The program started again on the same data folder
	public static void Restart()
	{
		GameManager.Instance.Load();
		Engine.Reset();
		SceneShare.packId = string.Empty;
		SceneShare.level = 0;
		Output = new StringWriter();
		Console.SetOut(Output);
		Scenes.Register();
		Engine.Start("PreGame");
		Settle();
	}

	// Starts a level given as rows of tile letters (LevelBase's names), in the first pack's first place
	public static void Level(params string[] rows)
	{
		Start(level: new TestLevel(99, rows));
	}

	static LevelPackBase Pack(string id)
	{
		var packs = (Dictionary<string, LevelPackBase>)typeof(GameManager).GetField("levelpacks", Hidden).GetValue(GameManager.Instance);
		return packs[id];
	}

	// Frames until no tween is left, as the example runs after each command
	public static void Settle()
	{
		for (int i = 0; i < 400 && (i < 5 || DG.Tweening.DOTween.TotalPlayingTweens() > 0); i++)
		{
			Engine.Frame(1 / 30f);
		}
	}

	public static void Keys(string moves)
	{
		var keys = new Dictionary<string, KeyCode>
		{
			{ "up", KeyCode.UpArrow }, { "down", KeyCode.DownArrow }, { "left", KeyCode.LeftArrow },
			{ "right", KeyCode.RightArrow }, { "r", KeyCode.R }, { "z", KeyCode.Z }, { "m", KeyCode.M },
			{ "esc", KeyCode.Escape }
		};
		foreach (var move in moves.Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			Engine.PressKey(keys[move]);
			Settle();
		}
	}

	// A finger moved across the screen over frames, as the example's swipe command does
	public static void Swipe(float dx, float dy)
	{
		var at = new Vector2(960, 540);
		for (int i = 0; i <= 6; i++)
		{
			Engine.SetTouches(new Touch { phase = i == 0 ? TouchPhase.Began : i == 6 ? TouchPhase.Ended : TouchPhase.Moved, position = at });
			Engine.Frame(1 / 60f);
			at += new Vector2(dx, dy) * 50;
		}
		Engine.SetTouches();
		Settle();
	}

	public static void Click(string name)
	{
		var go = GameObject.Find(name);
		Assert.True(go != null, name + " is not active");
		var button = go.GetComponent<Button>();
		Assert.True(button.interactable, name + " is not interactable");
		button.onClick.Invoke();
		Settle();
	}

	public static bool Active(string name)
	{
		return GameObject.Find(name) != null;
	}

	public static string Scene
	{
		get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; }
	}

	public static string Text(string name)
	{
		return GameObject.Find(name).GetComponentInChildren<Text>().text;
	}

	public static List<LevelObject> World
	{
		get
		{
			var main = GameObject.Find("Main").GetComponent<Main>();
			return (List<LevelObject>)typeof(Main).GetField("world", Hidden).GetValue(main);
		}
	}

	public static LevelObject Duck
	{
		get { return World.First(o => o.Type == LevelObjectType.Hero); }
	}

	// The board seen from above, a row a line: the topmost thing in each cell by its tile letter
	// (capital when sunk one layer), else `n` floor, `P` an open pit, `L` lava
	public static string Board
	{
		get
		{
			var world = World;
			var rows = new StringBuilder();
			for (int y = -3; y <= 3; y++)
			{
				for (int x = -4; x <= 4; x++)
				{
					var here = world.Where(o => o.Position2D == new Vector2(x, y)).ToList();
					var top = here.Where(o => o.Type != LevelObjectType.Nothing && o.Type != LevelObjectType.Pit && o.Type != LevelObjectType.Lava)
						.OrderByDescending(o => o.Object.position.y).FirstOrDefault();
					var ground = here.FirstOrDefault(o => o.Type != LevelObjectType.Nothing) ?? here.FirstOrDefault();
					rows.Append(top != null ? Letter(top) : ground == null ? ' ' : ground.Type == LevelObjectType.Nothing ? 'n' : "PL"[ground.Type == LevelObjectType.Pit ? 0 : 1]);
				}
				rows.Append(y < 3 ? "\n" : "");
			}
			return rows.ToString();
		}
	}

	static char Letter(LevelObject o)
	{
		var letter = "bcdefgxhikLmnoqPstv"[(int)o.Type];
		var sunk = o.Type == LevelObjectType.Goal ? o.Object.position.y < -1 : o.Type != LevelObjectType.Elevator && o.Object.position.y < 0.1f;
		return sunk ? char.ToUpper(letter) : letter;
	}

	public static string Rows(params string[] rows)
	{
		return string.Join("\n", rows);
	}
}
