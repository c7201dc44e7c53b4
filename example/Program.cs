// The example: plays the host's part of the game. It shows the splash, lays out the "cheetah" level
// when the splash loads it, then reads the player's input, one command a line, drives the frames
// and prints what the player would see after each command.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

// With the invariant culture, numbers such as 0.5 parse, and positions and speeds print, with a
// dot on any machine.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
// This holds the clone objects seen at the last report, so each report lists only what was spawned
// or removed since then.
var clones = new HashSet<GameObject>();
var quit = false;
Level.Splash();
Host.Frame(Level.frame);
Level level = null;
// The level is laid only if the splash's first frame asked to load it; otherwise level stays null,
// the loop never runs and only the splash's records print.
if (Application.recorded.Contains("LoadLevel cheetah"))
{
	Host.Reset();
	level = Level.Build();
	// This frame runs Awake and Start for the level's scripts.
	Host.Frame(Level.frame);
}
Report();
for (string line; level != null && !quit && (line = Console.ReadLine()) != null;)
{
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0)
	{
		continue;
	}
	Console.WriteLine("> " + line);
	switch (words[0])
	{
		case "seed":
			// seed, wait and lane read a number after the command word; without one, the indexing
			// or the parsing throws.
			UnityEngine.Random.seed = int.Parse(words[1]);
			break;
		case "tap":
			Level.Touch(TouchPhase.Ended, false);
			break;
		case "rate":
			Level.Touch(TouchPhase.Began, true);
			break;
		case "gohome":
			Level.Touch(TouchPhase.Ended, true);
			break;
		case "back":
			// Escape is down for the first of the two frames, because Host.Frame clears keys after
			// each frame.
			Input.keysDown.Add(KeyCode.Escape);
			Level.Wait(2 * Level.frame);
			break;
		case "wait":
			Level.Wait(float.Parse(words[1]));
			break;
		case "lane":
			level.Lane(float.Parse(words[1]));
			break;
		case "attack":
			level.Attack();
			break;
		default:
			Console.WriteLine("commands: seed N | tap | rate | gohome | back | wait SECONDS | lane -2|0|2 | attack");
			// continue skips the report, which runs after every known command.
			continue;
	}
	Report();
}

void Report()
{
	var menu = level?.menu;
	if (menu != null)
	{
		Console.WriteLine($"  run {(PONMenu.playing ? "on" : "off")}, runner at z {menu.transform.position.z:0.##}, speed {PONMenu.speed:0.#}");
		if (menu.gamegui.active)
		{
			Console.WriteLine($"  game panel: {menu.gamescore.text} | {menu.gamecoin.text}");
		}
		if (menu.gameovergui.active)
		{
			Console.WriteLine($"  game over panel: {menu.goscore.text} | {menu.gocoin.text}{(menu.hstitle.active ? " | NEW HIGH SCORE" : "")}");
		}
		if (menu.menu.active)
		{
			Console.WriteLine($"  menu: high score {menu.highscore.text} | {menu.totalcoin.text}");
		}
		var now = Host.objects.Where(g => g.name.EndsWith("(Clone)")).ToHashSet();
		var spawned = now.Except(clones).Select(g => g.name.Replace("(Clone)", "") + " at " + g.transform.position);
		var removed = clones.Except(now).Select(g => g.name.Replace("(Clone)", ""));
		Console.WriteLine("  spawned: " + string.Join(", ", spawned.DefaultIfEmpty("nothing")));
		Console.WriteLine("  removed: " + string.Join(", ", removed.DefaultIfEmpty("nothing")));
		clones = now;
		var keys = new[] { "High_Score", "Total_Coin", "This_Score", "This_Coin_Score" };
		Console.WriteLine("  prefs: " + string.Join(", ", keys.Select(k => k + " " + PlayerPrefs.GetInt(k, 0))));
	}
	// Records are cleared after printing, so each report shows only what happened since the last
	// one.
	quit = Application.recorded.Contains("Quit");
	Console.WriteLine("  recorded: " + string.Join(", ", Application.recorded.DefaultIfEmpty("nothing")));
	Application.recorded.Clear();
}
