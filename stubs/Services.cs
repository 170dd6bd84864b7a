// Stand-in for the Unity engine (not the engine itself): time, screen, application, resources,
// saved preferences, input, the on-screen keyboard and ray casts, written from the scripts' calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>Scale of game time: 0 stops time, Invoke and WaitForSeconds.</summary>
		public static float timeScale { get; set; } = 1f;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// The screen is fixed at 1110 by 640, unlike Unity, which reports the real window or
		/// device size.
		/// </summary>
		public static int width => 1110;
		public static int height => 640;
	}

	public enum RuntimePlatform { IPhonePlayer, Android }

	public static class Application
	{
		/// <summary>
		/// The platform is always Android here, whatever the program runs on.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.Android;
		public static int targetFrameRate { get; set; }

		/// <summary>Loads the named scene at the end of this frame.</summary>
		public static void LoadLevel(string name) => Engine.pendingScene = name;
		public static void Quit() { Engine.quit = true; Engine.Log("quit"); }
		public static void OpenURL(string url) => Engine.Log("opened: " + url);
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		/// <summary>Reads Resources/path.png, .wav or .ttf beside the program; null when absent.</summary>
		public static Object Load(string path)
		{
			if (loaded.TryGetValue(path, out Object cached)) return cached;
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string name = Path.GetFileName(path);
			Object result = null;
			if (File.Exists(file + ".png"))
			{
				byte[] b = File.ReadAllBytes(file + ".png");
				result = new Texture2D { name = name, width = BigEndian(b, 16), height = BigEndian(b, 20) };
			}
			else if (File.Exists(file + ".wav"))
			{
				byte[] b = File.ReadAllBytes(file + ".wav");
				result = new AudioClip { name = name, length = (float)BitConverter.ToInt32(b, 40) / BitConverter.ToInt32(b, 28) };
			}
			else if (File.Exists(file + ".ttf"))
				result = new Font { name = name };
			return loaded[path] = result;
		}

		static int BigEndian(byte[] b, int at) => b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3];
	}

	/// <summary>Saved values, kept in a file so that the next run finds them.</summary>
	public static class PlayerPrefs
	{
		internal static string file = Path.Combine(AppContext.BaseDirectory, "player.prefs.json");
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
					values = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
				return values;
			}
		}

		internal static void Clear()
		{
			values = new Dictionary<string, string>();
			if (File.Exists(file)) File.Delete(file);
		}

		static void Set(string key, string value)
		{
			Values[key] = value;
			// Each set writes the whole file at once, unlike Unity, which keeps changes in memory
			// until PlayerPrefs.Save or quit.
			File.WriteAllText(file, JsonSerializer.Serialize(values));
		}

		static string Get(string key, char type) =>
			Values.TryGetValue(key, out string v) && v[0] == type ? v.Substring(1) : null;

		public static bool HasKey(string key) => Values.ContainsKey(key);
		public static void SetInt(string key, int value) => Set(key, "i" + value);
		public static void SetFloat(string key, float value) => Set(key, "f" + value.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
		public static void SetString(string key, string value) => Set(key, "s" + value);
		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) => Get(key, 'i') is string v ? int.Parse(v) : defaultValue;
		public static float GetFloat(string key, float defaultValue) =>
			Get(key, 'f') is string v ? float.Parse(v, System.Globalization.CultureInfo.InvariantCulture) : defaultValue;
		public static string GetString(string key, string defaultValue) => Get(key, 's') ?? defaultValue;
	}

	public enum KeyCode { Space, Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	/// <summary>Mouse, touch 0, keys and axes, as the player feeds them for the current frame.</summary>
	public static class Input
	{
		internal static bool mouseHeld, mouseDown, mouseUp;
		internal static Vector3 pointer;
		internal static Touch touch;
		internal static int touches;
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		/// <summary>Pointer position in pixels, with the origin at the bottom left.</summary>
		public static Vector3 mousePosition => pointer;
		/// <summary>
		/// Only button 0 is fed. Any other button is always false here, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
		public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
		public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;
		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
		public static bool GetKeyUp(KeyCode key) => keysUp.Contains(key);
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;
		public static int touchCount => touches;
		/// <summary>
		/// The index is ignored and the one fed touch comes back, unlike Unity, which gives the
		/// touch at that index.
		/// </summary>
		public static Touch GetTouch(int index) => touch;
	}

	public enum iPhoneKeyboardType { Default }

	/// <summary>The on-screen keyboard; the player types into the one that is open.</summary>
	public class iPhoneKeyboard
	{
		internal static iPhoneKeyboard current;
		public static bool hideInput { get; set; }
		public string text { get; set; }
		public bool active { get; internal set; }

		/// <summary>
		/// Keyboard type, autocorrection, multiline, secure and alert are ignored, and the keyboard
		/// only records the text.
		/// </summary>
		public static iPhoneKeyboard Open(string text, iPhoneKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert)
		{
			current = new iPhoneKeyboard { text = text, active = true };
			Engine.Log("keyboard opened: " + text);
			return current;
		}
	}

	/// <summary>
	/// Ray casts only: each enabled collider on a layer in the mask is a sphere of diameter
	/// localScale.x at its position. Nothing moves bodies.
	/// </summary>
	public static class Physics
	{
		internal static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask) =>
			Raycast(ray.origin, ray.direction, out hitInfo, distance, layerMask);

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = default;
			Vector3 d = direction.normalized;
			float best = float.MaxValue;
			foreach (GameObject go in GameObject.all.Where(g => g.activeInHierarchy && (layerMask & 1 << g.layer) != 0))
			{
				Collider c = go.collider;
				if (c == null || !c.enabled) continue;
				float radius = go.transform.localScale.x / 2f;
				Vector3 toCentre = go.transform.position - origin;
				float along = Vector3.Dot(toCentre, d);
				float miss2 = Vector3.Dot(toCentre, toCentre) - along * along;
				if (toCentre.magnitude <= radius || along < 0 || miss2 > radius * radius) continue;
				float hit = along - (float)Math.Sqrt(radius * radius - miss2);
				if (hit <= distance && hit < best)
				{
					best = hit;
					hitInfo = new RaycastHit { collider = c, distance = hit, point = origin + d * hit };
				}
			}
			return hitInfo.collider != null;
		}

		public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore)
		{
			if (ignore) { ignored.Add((collider1, collider2)); ignored.Add((collider2, collider1)); }
			else { ignored.Remove((collider1, collider2)); ignored.Remove((collider2, collider1)); }
		}
	}
}
