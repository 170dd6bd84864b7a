// Stand-in for the Unity engine (not the engine itself): the frame loop and scene loading, with
// the few calls that the player program uses to do the engine's part (build scenes, feed input,
// report contacts, read what was drawn). Messages reach scripts by name, private ones too.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 60f;

		/// <summary>Scene builders by name; the player fills this in.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		/// <summary>What happened since the last TakeEvents: scenes loaded, addresses opened, sounds, quit.</summary>
		static readonly List<string> events = new List<string>();
		public static bool quit { get; internal set; }

		internal static string pendingScene;
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
		static readonly List<(Collider a, Collider b)> contacts = new List<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly Dictionary<KeyCode, int> keyFrames = new Dictionary<KeyCode, int>();
		static readonly Dictionary<string, float> axisUntil = new Dictionary<string, float>();

		/// <summary>Whether the pointer (mouse and touch 0) is down, and where, in pixels from the top left.</summary>
		public static bool pointerDown;
		public static Vector2 pointerAt;

		/// <summary>The on-screen keyboard that is open, if any.</summary>
		public static iPhoneKeyboard keyboard => iPhoneKeyboard.current is { active: true } k ? k : null;

		public static void CloseKeyboard()
		{
			if (keyboard is iPhoneKeyboard k) k.active = false;
		}

		internal static void Log(string message) => events.Add(message);

		public static List<string> TakeEvents()
		{
			var list = events.ToList();
			events.Clear();
			return list;
		}

		/// <summary>Controls drawn in the last frame.</summary>
		public static IEnumerable<GuiControl> Gui => GUI.Controls;

		/// <summary>Forgets every object and timer, then loads the first scene.</summary>
		public static void Start(string scene)
		{
			foreach (GameObject go in GameObject.all) go.destroyed = true;
			GameObject.all.Clear();
			behaviours.Clear(); coroutines.Clear(); invokes.Clear(); contacts.Clear(); events.Clear();
			keyFrames.Clear(); axisUntil.Clear(); Input.axes.Clear(); Physics.ignored.Clear();
			Time.timeScale = 1; Time.time = 0; Time.realtimeSinceStartup = 0;
			quit = false; pointerDown = false; Input.mouseHeld = false; GUI.pressedAt = null;
			iPhoneKeyboard.current = null;
			Load(scene);
		}

		static void Load(string scene)
		{
			foreach (GameObject go in GameObject.all.Where(g => g.transform.parent == null && !g.keepOnLoad).ToList())
				Destroy(go);
			behaviours.RemoveAll(b => b.destroyed);
			coroutines.RemoveAll(c => c.owner.destroyed);
			invokes.RemoveAll(i => i.owner.destroyed);
			contacts.RemoveAll(c => c.a.destroyed || c.b.destroyed);
			pendingScene = null;
			Time.timeSinceLevelLoad = 0;
			int first = behaviours.Count;
			scenes[scene]();
			Log("scene loaded: " + scene);
			foreach (MonoBehaviour mb in behaviours.Skip(first).ToList())
			{
				Send(mb, "Awake");
				Send(mb, "Main");
			}
		}

		/// <summary>Marks the object, its children and their components destroyed; Load then drops their timers and contacts.</summary>
		static void Destroy(GameObject go)
		{
			foreach (GameObject child in GameObject.all.Where(g => g.transform.parent == go.transform).ToList())
				Destroy(child);
			go.destroyed = true;
			GameObject.all.Remove(go);
			foreach (Component c in go.components) c.destroyed = true;
		}

		static bool Live(MonoBehaviour mb) => !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;

		/// <summary>Calls the named message on the script when it has one.</summary>
		internal static void Send(MonoBehaviour mb, string message, params object[] args)
		{
			Type type = mb.GetType();
			if (!methods.TryGetValue((type, message), out MethodInfo m))
			{
				for (Type t = type; m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == message && x.GetParameters().Length == args.Length);
				methods[(type, message)] = m;
			}
			try { m?.Invoke(mb, args); }
			catch (TargetInvocationException e) { throw e.InnerException; }
		}

		static void SendToObject(GameObject go, string message, object arg)
		{
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
				if (Live(mb)) Send(mb, message, arg);
		}

		/// <summary>Runs a coroutine to its next yield; false once it has finished.</summary>
		internal static bool Step(Coroutine co)
		{
			if (!co.routine.MoveNext()) return false;
			co.resumeAt = co.routine.Current is WaitForSeconds w ? Time.time + w.seconds : -1;
			return true;
		}

		static bool Usable(Collider c) => c != null && !c.destroyed && c.enabled && c.gameObject.activeInHierarchy;

		/// <summary>Collider a enters trigger b: both objects' scripts hear of it, as the engine does.</summary>
		public static void Enter(GameObject a, GameObject b)
		{
			Collider ca = a.collider, cb = b.collider;
			if (!Usable(ca) || !Usable(cb) || Physics.ignored.Contains((ca, cb)) || contacts.Contains((ca, cb))) return;
			contacts.Add((ca, cb));
			SendToObject(b, "OnTriggerEnter", ca);
			SendToObject(a, "OnTriggerEnter", cb);
		}

		public static void Exit(GameObject a, GameObject b)
		{
			Collider ca = a.collider, cb = b.collider;
			if (!contacts.Remove((ca, cb)) || !Usable(ca) || !Usable(cb)) return;
			SendToObject(b, "OnTriggerExit", ca);
			SendToObject(a, "OnTriggerExit", cb);
		}

		public static void Collide(GameObject a, GameObject b)
		{
			Collider ca = a.collider, cb = b.collider;
			if (!Usable(ca) || !Usable(cb) || Physics.ignored.Contains((ca, cb))) return;
			SendToObject(a, "OnCollisionEnter", new Collision { collider = cb });
			SendToObject(b, "OnCollisionEnter", new Collision { collider = ca });
		}

		/// <summary>Holds a key down for one frame and lets it up in the next.</summary>
		public static void PressKey(KeyCode key) => keyFrames[key] = 2;

		/// <summary>Holds an axis at a value for the given seconds.</summary>
		public static void SetAxis(string name, float value, float seconds)
		{
			Input.axes[name] = value;
			axisUntil[name] = Time.realtimeSinceStartup + seconds;
		}

		/// <summary>Tells the scripts that the application was paused or resumed.</summary>
		public static void ApplicationPause(bool paused)
		{
			foreach (MonoBehaviour mb in behaviours.ToList())
				if (Live(mb)) Send(mb, "OnApplicationPause", paused);
		}

		public static IEnumerable<GameObject> Objects => GameObject.all.ToList();

		/// <summary>One frame: input, Start, trigger stays, Update, coroutines and invokes, OnGUI, scene load.</summary>
		public static void Frame()
		{
			Time.realtimeSinceStartup += FrameTime;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			ReadInput();

			foreach (MonoBehaviour mb in behaviours.ToList())
				if (!mb.started && Live(mb)) { mb.started = true; Send(mb, "Start"); }

			// A contact ends, without a message, once either collider is off.
			contacts.RemoveAll(c => !Usable(c.a) || !Usable(c.b));
			foreach (var (a, b) in contacts.ToList())
			{
				SendToObject(b.gameObject, "OnTriggerStay", a);
				SendToObject(a.gameObject, "OnTriggerStay", b);
			}

			foreach (MonoBehaviour mb in behaviours.ToList())
				if (mb.started && Live(mb)) Send(mb, "Update");

			foreach (Coroutine co in coroutines.ToList())
				if (!co.owner.destroyed && Time.time >= co.resumeAt && !Step(co)) coroutines.Remove(co);

			foreach (var inv in invokes.Where(i => Time.time >= i.at).ToList())
			{
				invokes.Remove(inv);
				if (!inv.owner.destroyed) Send(inv.owner, inv.method);
			}

			GUI.BeginFrame();
			foreach (MonoBehaviour mb in behaviours.ToList())
				if (mb.started && Live(mb)) Send(mb, "OnGUI");

			if (!Input.mouseHeld) GUI.pressedAt = null;
			if (pendingScene != null) Load(pendingScene);
		}

		static void ReadInput()
		{
			var at = new Vector3(pointerAt.x, Screen.height - pointerAt.y, 0);
			Input.mouseDown = pointerDown && !Input.mouseHeld;
			Input.mouseUp = !pointerDown && Input.mouseHeld;
			Vector2 delta = new Vector2(at.x - Input.pointer.x, at.y - Input.pointer.y);
			if (Input.mouseDown) { delta = Vector2.zero; GUI.pressedAt = pointerAt; }
			Input.touches = pointerDown || Input.mouseUp ? 1 : 0;
			Input.touch = new Touch
			{
				position = at,
				deltaPosition = delta,
				phase = Input.mouseDown ? TouchPhase.Began : Input.mouseUp ? TouchPhase.Ended
					: delta.x != 0 || delta.y != 0 ? TouchPhase.Moved : TouchPhase.Stationary,
			};
			Input.mouseHeld = pointerDown;
			Input.pointer = at;

			Input.keysDown.Clear();
			Input.keysUp.Clear();
			foreach (KeyCode key in keyFrames.Keys.ToList())
			{
				if (keyFrames[key] == 2) Input.keysDown.Add(key); else Input.keysUp.Add(key);
				if (--keyFrames[key] == 0) keyFrames.Remove(key);
			}
			foreach (string axis in axisUntil.Keys.ToList())
				if (Time.realtimeSinceStartup > axisUntil[axis]) { Input.axes.Remove(axis); axisUntil.Remove(axis); }
		}
	}
}
