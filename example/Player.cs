// The player: starts the game at the logo scene, runs 60 frames a second and carries out one typed
// command at a time, then tells what the last frame drew and what happened since.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public class Player
{
	/// <summary>Starts the game at the logo.</summary>
	public Player()
	{
		Scenes.Register();
		Engine.Start("logo");
	}

	/// <summary>
	/// Parses with the invariant culture, so a decimal point always reads as a point; text that is
	/// not a number throws FormatException, which Run answers with a bad-command reply.
	/// </summary>
	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	static void Frames(float seconds)
	{
		// Rounds the seconds to whole frames at 60 a second and runs at least one: wait 0.5 gives
		// 30 frames, while wait 0, wait 0.001 or a negative wait gives 1. The loop also stops as
		// soon as a frame sets Engine.quit.
		for (int n = Math.Max(1, (int)Math.Round(seconds * 60)); n > 0 && !Engine.quit; n--) Engine.Frame();
	}

	/// <summary>Puts the pointer down or up at a point, then runs one frame.</summary>
	public static void Pointer(bool down, float x, float y)
	{
		// The frame that follows reads this pointer state, so each call is one step of input.
		Engine.pointerDown = down;
		Engine.pointerAt = new Vector2(x, y);
		Engine.Frame();
	}

	/// <summary>
	/// The ArgumentException names the missing object, and Run prints its message, so an unknown
	/// name becomes a reply rather than a crash.
	/// </summary>
	static GameObject Object(string name) => GameObject.Find(name) ?? throw new ArgumentException("no object: " + name);

	/// <summary>Carries out one command line and returns what it printed.</summary>
	public string Run(string line)
	{
		// RemoveEmptyEntries lets the words be separated by any run of spaces; a blank or
		// all-space line has no words and gets an empty reply.
		string[] a = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return "";
		try
		{
			switch (a[0])
			{
				case "wait": Frames(Number(a[1])); break;
				case "click":
					// Press and release land in separate frames, so scripts see a down and then an
					// up; one more frame then runs after the release.
					Pointer(true, Number(a[1]), Number(a[2]));
					Pointer(false, Number(a[1]), Number(a[2]));
					Engine.Frame();
					break;
				case "drag":
					float x1 = Number(a[1]), y1 = Number(a[2]), x2 = Number(a[3]), y2 = Number(a[4]);
					// The drag lasts for the optional sixth word in seconds, or 0.3 by default,
					// with one pointer step a frame and at least 2 steps. For example, drag 0 0 90
					// 0 takes 18 steps of 5 pixels each, and the last step lands on 90,0 before
					// the release.
					int steps = Math.Max(2, (int)Math.Round((a.Length > 5 ? Number(a[5]) : 0.3f) * 60));
					Pointer(true, x1, y1);
					for (int i = 1; i <= steps; i++) Pointer(true, x1 + (x2 - x1) * i / steps, y1 + (y2 - y1) * i / steps);
					Pointer(false, x2, y2);
					Engine.Frame();
					break;
				case "key":
					Engine.PressKey(Enum.Parse<KeyCode>(a[1]));
					// 3 * FrameTime is 0.05 s, so Frames runs 3 frames: the key is down in the
					// first of them and up in the second.
					Frames(3 * Engine.FrameTime);
					break;
				case "axis":
					Engine.SetAxis(a[1], Number(a[2]), Number(a[3]));
					// The axis keeps its value for the given seconds, and those seconds of frames
					// run right away.
					Frames(Number(a[3]));
					break;
				case "type":
				case "done":
					// type and done need an open keyboard; without one the reply says so and no
					// frame runs.
					if (Engine.keyboard == null) return "no keyboard is open\n";
					// The text comes from the line itself and not from the split words, so inner
					// spaces survive: "type hello world" sets "hello world", and a bare "type"
					// sets an empty text.
					if (a[0] == "type") Engine.keyboard.text = line.TrimStart().Length > 5 ? line.TrimStart().Substring(5) : "";
					else Engine.CloseKeyboard();
					Engine.Frame();
					break;
				case "enter": Engine.Enter(Object(a[1]), Object(a[2])); Engine.Frame(); break;
				case "exit": Engine.Exit(Object(a[1]), Object(a[2])); Engine.Frame(); break;
				case "collide": Engine.Collide(Object(a[1]), Object(a[2])); Engine.Frame(); break;
				case "rest":
					// Zeroes the linear and angular velocity of every object that has a Rigidbody,
					// then runs one frame.
					foreach (Rigidbody body in Engine.Objects.Select(g => g.rigidbody).Where(b => b != null))
					{
						body.velocity = Vector3.zero;
						body.angularVelocity = Vector3.zero;
					}
					Engine.Frame();
					break;
				case "pause": Engine.ApplicationPause(true); Engine.Frame(); break;
				case "resume": Engine.ApplicationPause(false); Engine.Frame(); break;
				// Returns before Report, so any waiting events stay queued for the next reply.
				case "scene": return Scene();
				// No frame runs after quit; the reply is the report of what is pending.
				case "quit": Application.Quit(); return Report();
				default: return "unknown command: " + a[0] + "\n";
			}
		}
		catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException)
		{
			// An unknown object or key name replies with its ArgumentException message; a missing
			// word (IndexOutOfRangeException) or a word that is not a number (FormatException)
			// replies with bad command and the whole line.
			return (e is ArgumentException ? e.Message : "bad command: " + line) + "\n";
		}
		return Report();
	}

	/// <summary>The last frame's GUI, a control a line, then what happened since the last report.</summary>
	public static string Report()
	{
		var sb = new StringBuilder();
		// The GUI lines come from the last frame only. TakeEvents drains the queue, so each event
		// is reported once.
		foreach (GuiControl c in Engine.Gui) sb.Append("  ").Append(c).Append('\n');
		foreach (string e in Engine.TakeEvents()) sb.Append("* ").Append(e).Append('\n');
		return sb.ToString();
	}

	static string Scene()
	{
		var sb = new StringBuilder();
		foreach (GameObject go in Engine.Objects)
		{
			string path = go.name;
			// Walks up through the parents to prefix their names, so the board prints as
			// table/board.
			for (Transform t = go.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
			sb.Append($"  {path} at {go.transform.position}");
			Vector3 turn = go.transform.eulerAngles, size = go.transform.localScale;
			// Only values that differ from the defaults are printed: no rotation at zero angles
			// and no scale at 1,1,1.
			if (turn.x != 0 || turn.y != 0 || turn.z != 0) sb.Append($" rotation {turn}");
			if (size.x != 1 || size.y != 1 || size.z != 1) sb.Append($" scale {size}");
			if (go.rigidbody != null) sb.Append($" velocity {go.rigidbody.velocity}");
			if (go.renderer != null) sb.Append(go.renderer.enabled ? " shown" : " hidden");
			if (go.collider != null && !go.collider.enabled) sb.Append(" collider off");
			if (!go.activeInHierarchy) sb.Append(" inactive");
			// Only looping sources are shown, with the volume to two decimals and a note when the
			// source is playing.
			if (go.audio != null && go.audio.loop) sb.Append($" volume {go.audio.volume:0.##}{(go.audio.isPlaying ? " playing" : "")}");
			sb.Append('\n');
		}
		return sb.ToString();
	}
}
