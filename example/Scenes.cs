// The four scenes, built in code with only the objects that the scripts look up, and the values
// that the engine's inspector would hold for them.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// These are the layer numbers given to the objects below. The striker's masks set one bit per
	/// layer, so CoinLayer 8 becomes the mask 1 &lt;&lt; 8 = 256.
	/// </summary>
	public const int CoinLayer = 8, TouchLayer = 9, StrikerLayer = 10;

	public static void Register()
	{
		// Engine.Load looks these builders up by name, so each key must match a name that Start or
		// a scene load passes in.
		Engine.scenes["logo"] = Logo;
		Engine.scenes["startup"] = Startup;
		Engine.scenes["mainMenu"] = () => new GameObject("mainMenu").AddComponent<mainMenu>();
		Engine.scenes["Level1"] = Level1;
	}

	static void Logo()
	{
		new GameObject("logo").AddComponent<logo>().logoImage = new Texture2D(540, 540) { name = "logo" };
	}

	static void Startup()
	{
		new GameObject("light");
		GameObject camera = new GameObject("Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 40, -30);
		GameObject table = new GameObject("table");
		GameObject board = new GameObject("board");
		// The board is a child of table, so a scene load that destroys table destroys the board
		// with it.
		board.transform.parent = table.transform;
		board.AddComponent<Renderer>();
		board.AddComponent<Collider>();
		new GameObject("camParentMainMenu");
		AudioSource music = new GameObject("music").AddComponent<AudioSource>();
		music.clip = new AudioClip { name = "music", length = 120 };
		// Looping makes Player's scene listing show this source along with its volume.
		music.loop = true;
		new GameObject("startup").AddComponent<startup>();
	}

	/// <summary>
	/// The striker and every coin share this setup: a uniform scale of the given size and the same
	/// five components, with BallsHit added last.
	/// </summary>
	static GameObject Body(string name, Vector3 position, float size, int layer)
	{
		GameObject go = new GameObject(name) { layer = layer };
		go.transform.position = position;
		go.transform.localScale = new Vector3(size, size, size);
		go.AddComponent<Rigidbody>();
		go.AddComponent<Collider>();
		go.AddComponent<Renderer>();
		go.AddComponent<AudioSource>();
		go.AddComponent<BallsHit>();
		return go;
	}

	/// <summary>
	/// The child sits at its parent's position and carries its own collider, so trigger contacts
	/// can be reported for it.
	/// </summary>
	static GameObject Child(string name, GameObject parent)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		go.AddComponent<Collider>();
		return go;
	}

	static void Level1()
	{
		// The striker starts 9.5 units toward -z from the centre, on the striker layer, at scale 2
		// against the coins' 1.5.
		GameObject gola = Body("gola", new Vector3(0, 0, -9.5f), 2f, StrikerLayer);
		ballScript striker = gola.AddComponent<ballScript>();
		striker.ballLineLayerMask = new LayerMask(1 << CoinLayer);
		striker.strikerLayerMask = new LayerMask(1 << StrikerLayer);
		striker.golaTouchTiggerLayerMask = new LayerMask(1 << TouchLayer);
		GameObject error = Child("golaError", gola);
		error.AddComponent<Renderer>();
		error.AddComponent<golaTrigger>();
		GameObject touch = Child("golaTouchTigger", gola);
		touch.layer = TouchLayer;
		touch.transform.localScale = new Vector3(3, 3, 3);

		new GameObject("cue");
		new GameObject("cameraParent");
		new GameObject("ballLine").AddComponent<Renderer>();
		new GameObject("ballInHandIndicator").AddComponent<Renderer>();

		// Coins 1-9 white and 10-18 black alternate on two rings around the queen, 19.
		int[] inner = { 1, 10, 2, 11, 3, 12 }, outer = { 4, 13, 5, 14, 6, 15, 7, 16, 8, 17, 9, 18 };
		// The queen, coin 19, sits at the centre; every coin is tagged ballTag.
		Body("19", Vector3.zero, 1.5f, CoinLayer).tag = "ballTag";
		for (int i = 0; i < 6; i++)
			Body("" + inner[i], Ring(1.6f, i * 60f), 1.5f, CoinLayer).tag = "ballTag";
		for (int i = 0; i < 12; i++)
			Body("" + outer[i], Ring(3.2f, i * 30f + 15f), 1.5f, CoinLayer).tag = "ballTag";

		GameObject holes = new GameObject("holesTrigger");
		holes.AddComponent<Collider>();
		holes.AddComponent<holesTrigger>();
		holes.AddComponent<raycastCol>();
		for (int i = 0; i < 4; i++)
		{
			GameObject pocket = new GameObject("pocket" + (i + 1));
			// i % 2 picks the x side and i < 2 picks the z side: pocket1 (-14,0,-14), pocket2
			// (14,0,-14), pocket3 (-14,0,14), pocket4 (14,0,14).
			pocket.transform.position = new Vector3(i % 2 == 0 ? -14 : 14, 0, i < 2 ? -14 : 14);
			pocket.AddComponent<Collider>();
			pocket.AddComponent<eachHolesForce>();
		}
	}

	static Vector3 Ring(float radius, float degrees)
	{
		// Converts degrees to radians, then measures the angle from +z toward +x: Ring(1.6, 90)
		// gives (1.6, 0, about 0).
		float a = degrees * Mathf.PI / 180f;
		return new Vector3(radius * Mathf.Sin(a), 0, radius * Mathf.Cos(a));
	}
}
