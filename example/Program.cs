// The host's part: starts the game at PreGame, runs frames of 1/60 s and plays typed commands from
// standard input, one a line, as a person would; after each command it runs until no tween is left.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Main owns the read loop; Run maps one command to key presses, touches, direct UI calls or
/// frames; Settle follows every line, including unknown ones that only print the usage.
/// </summary>
class Program
{
	const float Step = 1f / 60;

	/// <summary>
	/// Key names that Run accepts only when no argument follows; up, down, left and right are also
	/// swipe directions, reached through the swipe command.
	/// </summary>
	static readonly Dictionary<string, KeyCode> keys = new Dictionary<string, KeyCode>
	{
		{ "up", KeyCode.UpArrow }, { "down", KeyCode.DownArrow }, { "left", KeyCode.LeftArrow },
		{ "right", KeyCode.RightArrow }, { "r", KeyCode.R }, { "z", KeyCode.Z }, { "m", KeyCode.M },
		{ "esc", KeyCode.Escape }
	};

	/// <summary>
	/// Unit screen directions; Swipe multiplies each by 50 px per frame.
	/// </summary>
	static readonly Dictionary<string, Vector2> swipes = new Dictionary<string, Vector2>
	{
		{ "up", new Vector2(0, 1) }, { "down", new Vector2(0, -1) },
		{ "left", new Vector2(-1, 0) }, { "right", new Vector2(1, 0) }
	};

	static void Main(string[] args)
	{
		Scenes.Register();
		Engine.Start("PreGame");
		Settle();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Null separators split on whitespace and the limit of 2 keeps the rest whole, so
			// "click Options Btn" gives the name "Options Btn".
			var words = line.Trim().Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
			{
				continue;
			}
			// quit ends the loop without a final Settle; end of input ends it too.
			if (words[0] == "quit")
			{
				break;
			}
			Run(words[0], words.Length > 1 ? words[1].Trim() : "");
			Settle();
		}
	}

	static void Run(string command, string arg)
	{
		float seconds;
		// Checks run in order and the first match wins; a known command with a bad argument, such
		// as "up 3" or "swipe north", falls through to the usage line.
		if (keys.ContainsKey(command) && arg == "")
		{
			Engine.PressKey(keys[command]);
		}
		else if (command == "swipe" && swipes.ContainsKey(arg))
		{
			Swipe(swipes[arg]);
		}
		else if (command == "click" && arg != "")
		{
			Click(arg);
		}
		else if (command == "wait" && float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
		{
			// wait 0.5 runs 30 frames; wait 0.001 gives 0.06, which rounds to 0, so no frame runs;
			// a negative count also runs none.
			Frames(Mathf.RoundToInt(seconds / Step));
		}
		else if (command == "show" && arg == "")
		{
			Show();
		}
		else
		{
			Console.WriteLine("commands: up down left right r z m esc | swipe up|down|left|right | click NAME | wait SECONDS | show | quit");
		}
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Frame(Step);
		}
	}

	// A few frames, then on until no tween is left, five simulated seconds at most.
	static void Settle()
	{
		Frames(5);
		for (int i = 0; i < 300 && DG.Tweening.DOTween.TotalPlayingTweens() > 0; i++)
		{
			Engine.Frame(Step);
		}
	}

	static void Finger(TouchPhase phase, Vector2 position, Vector2 delta)
	{
		// Each touch state gets its own frame, so one swipe spans eight frames: Began, six Moved
		// and Ended.
		Engine.SetTouches(new Touch { fingerId = 0, phase = phase, position = position, deltaPosition = delta });
		Engine.Frame(Step);
	}

	// One finger from the screen centre, 300 px along the direction in six frames, then lifted.
	static void Swipe(Vector2 direction)
	{
		var at = new Vector2(Screen.width / 2f, Screen.height / 2f);
		Finger(TouchPhase.Began, at, Vector2.zero);
		for (int i = 0; i < 6; i++)
		{
			at += direction * 50;
			Finger(TouchPhase.Moved, at, direction * 50);
		}
		Finger(TouchPhase.Ended, at, Vector2.zero);
		Engine.SetTouches();
	}

	// Clicks only where a user could: EventSystem on, object active, interactable, its canvas on.
	static void Click(string name)
	{
		var go = GameObject.Find(name);
		var button = go == null ? null : go.GetComponent<Button>();
		var toggle = go == null ? null : go.GetComponent<Toggle>();
		string why = null;
		// Reasons are checked in this order and only the first is printed; with no active, enabled
		// EventSystem every click is refused.
		if (!Engine.Objects.Any(o => o.activeInHierarchy && o.GetComponent<EventSystem>() != null && o.GetComponent<EventSystem>().enabled))
		{
			why = "the EventSystem is off";
		}
		else if (go == null)
		{
			why = "no active object " + name;
		}
		else if (button == null && toggle == null)
		{
			why = name + " is not a button";
		}
		else if (toggle == null && !button.interactable)
		{
			why = name + " is not interactable";
		}
		else if (!CanvasOn(go.transform))
		{
			why = name + "'s canvas is off";
		}

		if (why != null)
		{
			Console.WriteLine("cannot click: " + why);
		}
		else if (toggle != null)
		{
			// Setting isOn to a new value makes the Toggle raise onValueChanged, which is how
			// MuteToggle's handler runs.
			toggle.isOn = !toggle.isOn;
		}
		else
		{
			button.onClick.Invoke();
		}
	}

	/// <summary>
	/// Walks up from the object and stops at the nearest Canvas, whose enabled flag decides; no
	/// Canvas up to the root counts as on.
	/// </summary>
	static bool CanvasOn(Transform t)
	{
		for (; t != null; t = t.parent)
		{
			var canvas = t.GetComponent<Canvas>();
			if (canvas != null)
			{
				return canvas.enabled;
			}
		}
		return true;
	}

	static void Show()
	{
		// ToList copies the active objects first; each line gives name, position to at most two
		// decimals and any Text, e.g. Main Camera (0, 0, -10).
		foreach (var go in Engine.Objects.Where(o => o.activeInHierarchy).ToList())
		{
			var p = go.transform.position;
			var text = go.GetComponent<Text>();
			Console.WriteLine(FormattableString.Invariant($"{go.name} ({p.x:0.##}, {p.y:0.##}, {p.z:0.##})")
				+ (text != null ? " \"" + text.text + "\"" : ""));
		}
	}
}
