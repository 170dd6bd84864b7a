using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is global, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the game through the player's commands, starting at the logo with no saved values.</summary>
public class Game
{
	readonly Player player;
	/// <summary>Everything printed since the start, and by the last command.</summary>
	public string Output = "", Last = "";

	/// <summary>The scripts' statics as a new run of the program has them.</summary>
	static readonly List<(FieldInfo, object)> initialStatics = typeof(mainMenu).Assembly.GetTypes()
		.Where(t => t.IsSubclassOf(typeof(MonoBehaviour)))
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Select(f => (f, f.GetValue(null))).ToList();

	/// <summary>A new run of the program; it keeps the saved values of the last run if asked to.</summary>
	public Game(bool keepSaved = false)
	{
		if (!keepSaved) PlayerPrefs.Clear();
		foreach (var (field, value) in initialStatics) field.SetValue(null, value);
		player = new Player();
	}

	public Game Do(params string[] commands)
	{
		foreach (string c in commands)
		{
			Last = player.Run(c);
			Output += Last;
		}
		return this;
	}

	/// <summary>The printed lines so far that start with the given text.</summary>
	public IEnumerable<string> Lines(string start) => Output.Split('\n').Where(line => line.StartsWith(start));

	public Game Menu() => Do("key Space", "wait 3");
	public Game TimeTrial() => Menu().Do("click 890 175", "wait 1");
	public Game TwoPlayers() => Menu().Do("click 890 335", "click 930 575", "wait 1");

	/// <summary>Starts a challenge level (counted from 0) from level select, with it unlocked.</summary>
	public Game Challenge(int level)
	{
		PlayerPrefs.SetInt("curChallengeLevel", level);
		Menu().Do("click 890 255", "wait 1");
		if (level >= 15) Do("click 1060 320", "wait 1");
		int i = level % 15;
		return Do($"click {233 + 160 * (i % 5)} {204 + 120 * (i / 5)}", "wait 1");
	}

	public Game Strike() => Do("click 1060 590");

	public Game Pot(params int[] coins)
	{
		foreach (int c in coins) Do($"enter {c} holesTrigger", $"exit {c} holesTrigger");
		return this;
	}

	/// <summary>A strike that pockets the given coins, then everything stops.</summary>
	public Game Turn(params int[] coins) => Strike().Pot(coins).Do("rest", "wait 0.1");

	/// <summary>Holds the pointer at a point for one frame, or lets it go.</summary>
	public static void Hold(float x, float y, bool down = true) => Player.Pointer(down, x, y);

	public static List<GuiControl> Gui => Engine.Gui.ToList();
	public static bool Shows(string text) => Gui.Any(c => c.Text == text);
	public static GuiControl Control(string text) => Gui.First(c => c.Text == text);

	/// <summary>The label drawn right after a caption, such as the value under "Score".</summary>
	public static string Hud(string caption) => HudControl(caption).Text;

	public static GuiControl HudControl(string caption)
	{
		List<GuiControl> labels = Gui.Where(c => c.Kind == "Label").ToList();
		return labels[labels.FindIndex(c => c.Text == caption) + 1];
	}

	/// <summary>A clock text such as "03:58" in seconds.</summary>
	public static int Seconds(string clock) => int.Parse(clock.Substring(0, 2)) * 60 + int.Parse(clock.Substring(3));

	/// <summary>Where the rules text is drawn.</summary>
	public static Rect RulesText => Gui.First(c => c.Text.StartsWith("\nPot as many coins")).Rect;

	public static GameObject Obj(string name) => GameObject.Find(name);
	public static bool Shown(string name) => Obj(name).renderer.enabled;
}
