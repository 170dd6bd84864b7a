/*
 * Awake sets the static screen size and asset prefix on mainMenu. Start then keeps the shared
 * scene objects alive across scene loads and loads the main menu, while OnGUI covers the whole
 * screen in black.
 */
using UnityEngine;

public class startup : MonoBehaviour
{
	public static Texture2D blackFill;
	public static GameObject musicObj;

	public void Awake() {
		mainMenu.SCREEN_WIDTH = 1110;
		mainMenu.SCREEN_HEIGHT = 640;
		mainMenu.retinaDisplay = true;
		mainMenu.resourcePrefix = "2x/";
		mainMenu.mul = 2;
	}

	public void Start() {
		Application.targetFrameRate = 60;
		DontDestroyOnLoad(GameObject.Find("light"));
		DontDestroyOnLoad(GameObject.Find("Camera"));
		DontDestroyOnLoad(GameObject.Find("table"));
		DontDestroyOnLoad(GameObject.Find("camParentMainMenu"));
		DontDestroyOnLoad(GameObject.Find("music"));
		// The texture is kept in a static, so later runs of Start reuse it instead of loading it
		// again.
		if(blackFill==null)
			blackFill = (Texture2D)Resources.Load("blackFill");
		Application.LoadLevel("mainMenu");
	}
	
	public void OnGUI() {
		GUI.DrawTexture(new Rect(0, 0, mainMenu.SCREEN_WIDTH, mainMenu.SCREEN_HEIGHT), blackFill);
	}
}
