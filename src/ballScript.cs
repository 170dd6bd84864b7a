/*
 * Runs a striker-and-coins table game: it aims and places the striker from touch, keyboard and
 * mouse, launches it with a power slider, and detects when every visible ball has come to rest.
 * Once the table is still, it applies the turn, foul and scoring rules of the current
 * mainMenu.gameMode (challenge levels, two-player, or time trial). Unity calls Start once, then
 * Update each frame for input, rest detection and cue and camera following, and OnGUI for the HUD
 * and every menu screen. Pocket events arrive through OnTriggerEnter for the striker and
 * holesTriggerOnEnter for coins. Both set per-shot flags (ballPottedInThisTurn, foulInThisTurn,
 * queenPottedInThisTurn) that Update reads on the frame the table stops, and the repositioning
 * coroutines set raycastCol.disableCol while they move objects and clear it afterwards.
 */
using System;

[Serializable]
public class ballScript : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Layout multiplier copied from mainMenu.mul when the component is created. Every GUI
	/// rectangle is multiplied by it and touch drag speeds are divided by it, so a value of 2
	/// doubles sizes and halves how far the cue turns per dragged pixel.
	/// </summary>
	private int mul = mainMenu.mul;

	/// <summary>
	/// Shared index for every for-loop in the class. None of those loops calls another method of
	/// this class that loops, so the shared counter does not clash.
	/// </summary>
	private int i;

	/// <summary>
	/// Set just before a scene load is requested; OnGUI then draws only the loading label, and
	/// Escape no longer opens the pause menu.
	/// </summary>
	private bool loading;

	/// <summary>
	/// Size of the layout space that GUI coordinates are written in. Start divides the real screen
	/// size by these values to build guiMatrix, and raw touch or mouse positions must be scaled by
	/// the same ratio before they can be compared with layout rectangles such as powerMeter1Rect.
	/// </summary>
	private float nativeWidth = (float)mainMenu.SCREEN_WIDTH;

	private float nativeHeight = (float)mainMenu.SCREEN_HEIGHT;

	/// <summary>
	/// Scale-only matrix assigned at the top of OnGUI so that layout coordinates stretch to fill
	/// the real screen.
	/// </summary>
	private UnityEngine.Matrix4x4 guiMatrix;

	private UnityEngine.Transform thisTransform;

	private UnityEngine.Rigidbody thisRigidbody;

	private UnityEngine.GameObject cueObj;

	private UnityEngine.Transform cueObjTransform;

	private UnityEngine.GameObject cameraObj;

	private UnityEngine.Transform cameraObjTransform;

	/// <summary>
	/// The camera parent carries the orbit pitch and yaw and the follow position, and the camera is
	/// its child easing only its local offset. Setting the camera's parent to null stops Update
	/// from driving that offset.
	/// </summary>
	private UnityEngine.GameObject cameraParentObj;

	private UnityEngine.Transform cameraParentObjTransform;

	private UnityEngine.GameObject ballInHandIndicatorObj;

	/// <summary>
	/// Layers the aiming ray in updateGuide can hit; the guide line is stretched to the first hit
	/// within 100 units.
	/// </summary>
	public UnityEngine.LayerMask ballLineLayerMask;

	private UnityEngine.GameObject ballLineObj;

	private UnityEngine.Transform ballLineObjTransform;

	private UnityEngine.RaycastHit lineHit;

	/// <summary>
	/// Toggled by the guide button. While true, the guide line is shown each time the table comes
	/// to rest and hidden as soon as the striker moves again.
	/// </summary>
	private bool showGuide = true;

	public UnityEngine.LayerMask strikerLayerMask;

	/// <summary>
	/// Cue yaw in degrees, accumulated from drags, flick easing and the Horizontal axis. Update
	/// rebuilds the cue rotation from it each frame, and the camera orbit takes its yaw from the
	/// cue, so the view turns with the aim. resetStriker sets it to 0 or 180 for the side that
	/// shoots.
	/// </summary>
	private float cueX;

	/// <summary>
	/// Converts input into motion: degrees of cue yaw per dragged pixel (before division by mul),
	/// and, times 4, per unit of keyboard axis per frame for yaw, camera pitch and striker slide.
	/// </summary>
	private float xSpeed = 0.12f;

	/// <summary>
	/// Touch tracking for the current drag: startX is where it began, prevX and prevY are the last
	/// consumed positions, and curX and curY are the newest ones.
	/// </summary>
	private float curX;

	private float curY;

	private float prevX;

	private float prevY;

	private float startX;

	/// <summary>
	/// Bounds in degrees for cameraYtarget, enforced after every touch or keyboard change to it.
	/// </summary>
	private float CAMERA_Y_MIN = 10f;

	private float CAMERA_Y_MAX = 80f;

	private float camDistance = 20f;

	private UnityEngine.Quaternion camRotation;

	/// <summary>
	/// Current camera pitch, eased toward cameraYtarget by SmoothDampAngle; Update also uses it to
	/// set how far back the camera sits.
	/// </summary>
	private float cameraY = 70f;

	private float cameraX;

	private float cameraYtarget = 40f;

	private bool topCamera;

	/// <summary>
	/// Horizontal movement of the last drag step in pixels. After a fast release it keeps turning
	/// the cue while it decays.
	/// </summary>
	private float iPhoneTouchX;

	/// <summary>
	/// Set on release after a fast sideways drag and cleared by any new touch; the flag names the
	/// sign iPhoneTouchX must keep while it decays.
	/// </summary>
	private bool leftEasing;

	private bool rightEasing;

	/// <summary>
	/// False when the touch began at or to the right of the power meter's left edge, so dragging
	/// the power slider does not also turn the cue or move the striker.
	/// </summary>
	private bool canRotate = true;

	/// <summary>
	/// Velocity state owned by the SmoothDamp calls. Each component must be passed only to the one
	/// damped value it belongs to, or the easing jumps.
	/// </summary>
	private UnityEngine.Vector3 smoothVelocity;

	private UnityEngine.Vector3 smoothRotation;

	private UnityEngine.Vector3 camSmoothPosVel = UnityEngine.Vector3.zero;

	private UnityEngine.Vector3 camSmoothRotVel = UnityEngine.Vector3.zero;

	/// <summary>
	/// Strike power, recomputed by OnGUI from powerSliderVal as MIN_STRIKE_POWER plus the span
	/// times the slider. A slider of 0.5 gives 9.5 + 7.5 × 0.5 = 13.25, and the strike button
	/// passes distance − 9 to hitTheBall.
	/// </summary>
	private float distance = 9.5f;

	private UnityEngine.Quaternion cueRotation;

	private int strikeCount;

	/// <summary>
	/// Static so other scripts can read whether the table is at rest. It becomes true only after
	/// the striker is below ballStandingVelocity and every visible ball is at or below 0.05. Start
	/// clears it because a static keeps its value across scene loads.
	/// </summary>
	[NonSerialized]
	public static bool ballIsStanding;

	/// <summary>
	/// True while the player holds the striker after pressing on the golaTouchTigger collider.
	/// During that time drags and the Horizontal axis slide the striker's x through strikerPos
	/// instead of turning the cue.
	/// </summary>
	private bool ballInHand;

	private UnityEngine.RaycastHit strikerTouchHit;

	public UnityEngine.LayerMask golaTouchTiggerLayerMask;

	/// <summary>
	/// Bounds of distance. Since hitTheBall receives distance − 9, the launch multiplier runs from
	/// 0.5 to 8.
	/// </summary>
	private float MIN_STRIKE_POWER = 9.5f;

	private float MAX_STRIKE_POWER = 17f;

	/// <summary>
	/// Power slider position from 0 to 1. OnGUI measures it from the meter's top edge in top-down
	/// coordinates, so 0 is the top of the meter and 1 the bottom.
	/// </summary>
	private float powerSliderVal = 0.5f;

	private bool settingPowerNow;

	private float sliderThumbY;

	/// <summary>
	/// Power meter area in layout coordinates, anchored to the bottom-right corner. With mul 1 it
	/// is 43 wide and 208 tall, and it starts 43 from the right edge and 260 from the bottom.
	/// </summary>
	private UnityEngine.Rect powerMeter1Rect = new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 43 * mainMenu.mul), (float)(mainMenu.SCREEN_HEIGHT - 260 * mainMenu.mul), (float)(43 * mainMenu.mul), (float)(208 * mainMenu.mul));

	private UnityEngine.Texture2D powerSliderBG;

	private UnityEngine.Texture2D powerSliderThumbTex;

	private UnityEngine.GUIStyle powerSliderFillStyle = new UnityEngine.GUIStyle();

	private UnityEngine.GUIStyle strikeBtn_Style = new UnityEngine.GUIStyle();

	private UnityEngine.GUIStyle guideBtnStyle = new UnityEngine.GUIStyle();

	private UnityEngine.GUIStyle pauseBtnStyle = new UnityEngine.GUIStyle();

	/// <summary>
	/// Table balls found by the object names "1" to "19", with slot k holding ball k + 1.
	/// holesTriggerOnEnter treats 1–9 as white coins, 10–18 as black coins and 19 as the queen, so
	/// slot 18 is the queen.
	/// </summary>
	private UnityEngine.GameObject[] ballsArray = new UnityEngine.GameObject[19];

	/// <summary>
	/// Balls pocketed since the last full reset, of any colour. In the challenge it is compared
	/// with the level's coin count, and it is cleared when it reaches 19.
	/// </summary>
	private int pottedBalls;

	/// <summary>
	/// Starts true so that the first time the table is found at rest, before any shot, no turn
	/// change or time-trial penalty is applied. hitTheBall clears it and a qualifying pot sets it
	/// again.
	/// </summary>
	private bool ballPottedInThisTurn = true;

	/// <summary>
	/// Counts of white and black coins currently off the table in two-player mode. A striker foul
	/// can take one back, and passing 8 of one colour ends the game.
	/// </summary>
	private int whitePotted;

	private int blackPotted;

	/// <summary>
	/// The queen went down on a shot that had not yet pocketed an own coin, so it still needs a
	/// following pot to count. If the next shot ends with nothing potted, Update returns it to its
	/// start spot.
	/// </summary>
	private bool queenPottedInThisTurn;

	/// <summary>
	/// The queen counts for the current game. queenPottedByP1 records whether player 1 got it, and
	/// only twoPlayerGui reads it, to choose the side its icon is drawn on.
	/// </summary>
	private bool queenPotted;

	private bool queenPottedByP1;

	/// <summary>
	/// Ball numbers in the order they were pocketed; the first whitePotted entries are valid. A
	/// foul pops the last entry and puts that ball back, and the game ends once a count passes 8,
	/// so writes stay inside the ten slots.
	/// </summary>
	private int[] whitePottedArray;

	private int[] blackPottedArray;

	/// <summary>
	/// Set when the striker is pocketed in two-player mode. That path already switches the turn, so
	/// the end-of-shot logic in Update skips its own switch.
	/// </summary>
	private bool foulInThisTurn;

	private string alertText = string.Empty;

	private bool showAlert;

	/// <summary>
	/// The alert box slides between these y values: in at 100 × mul, out above the top at −90 ×
	/// mul. alertsPosTargetY picks one, and OnGUI eases alertsPosY toward it.
	/// </summary>
	private float alertsPosInY = (float)(100 * mainMenu.mul);

	private float alertsPosOutY = (float)(-90 * mainMenu.mul);

	private float alertsPosY = (float)(-90 * mainMenu.mul);

	private float alertsPosTargetY = (float)(-90 * mainMenu.mul);

	private float alertVelocity;

	/// <summary>
	/// Positions of balls 1–19 captured in Start. They are used to rack all balls again and as the
	/// return spot (index 18) for the queen and for coins taken back after a foul.
	/// </summary>
	private UnityEngine.Vector3[] ballPositions;

	/// <summary>
	/// Set when a challenge level is won; OnGUI then shows only the win screen, and a later striker
	/// pocket costs no life.
	/// </summary>
	private bool showChallengeWin;

	/// <summary>
	/// Set when the won level was the last one, which hides the Next Level button.
	/// </summary>
	private bool lastChallengeLevelWon;

	private UnityEngine.AudioClip ballPocketSound;

	/// <summary>
	/// Per challenge level, table x and z positions for white coins. placeBallsChallenge places
	/// them on balls 1, 2, … in order and skips row 0. A row longer than nine would spill onto the
	/// black coins.
	/// </summary>
	private UnityEngine.Vector2[][] challEnemy_ballPosArr = new UnityEngine.Vector2[][]
	{
		new UnityEngine.Vector2[] { UnityEngine.Vector2.zero },
		new UnityEngine.Vector2[] { new UnityEngine.Vector2(0f, 0f) },
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(0f, -3.5f),
			new UnityEngine.Vector2(-7f, 7f),
			new UnityEngine.Vector2(7f, 7f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-10.5f, 10.5f),
			new UnityEngine.Vector2(10.5f, 10.5f),
			new UnityEngine.Vector2(-10.5f, -10.5f),
			new UnityEngine.Vector2(10.5f, -10.5f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(1.25f, 1.5f),
			new UnityEngine.Vector2(3.75f, 1.5f),
			new UnityEngine.Vector2(-1.25f, 1.5f),
			new UnityEngine.Vector2(-3.75f, 1.5f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-7f, 7f),
			new UnityEngine.Vector2(7f, 7f),
			new UnityEngine.Vector2(-7f, -7f),
			new UnityEngine.Vector2(7f, -7f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-5.9f, 7f),
			new UnityEngine.Vector2(-3.5f, 7f),
			new UnityEngine.Vector2(-1.1f, 7f),
			new UnityEngine.Vector2(1.1f, 7f),
			new UnityEngine.Vector2(3.5f, 7f),
			new UnityEngine.Vector2(5.9f, 7f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-11f, 11f),
			new UnityEngine.Vector2(11f, 11f),
			new UnityEngine.Vector2(-11f, -11f),
			new UnityEngine.Vector2(11f, -11f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-7f, 4f),
			new UnityEngine.Vector2(4f, 7f),
			new UnityEngine.Vector2(7f, -4f),
			new UnityEngine.Vector2(-4f, -7f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-5.7f, 1.5f),
			new UnityEngine.Vector2(5.7f, 1.5f),
			new UnityEngine.Vector2(-5.7f, -1.5f),
			new UnityEngine.Vector2(5.7f, -1.5f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(3f, 2.7f),
			new UnityEngine.Vector2(3f, 0.8f),
			new UnityEngine.Vector2(3f, -1.3f),
			new UnityEngine.Vector2(-4.3f, 5.6f),
			new UnityEngine.Vector2(-4.3f, 7.8f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-3.2f, 0f),
			new UnityEngine.Vector2(0f, 3.2f),
			new UnityEngine.Vector2(3.2f, 0f),
			new UnityEngine.Vector2(0f, -3.2f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-4.2f, -4.2f),
			new UnityEngine.Vector2(-2.5f, -2.5f),
			new UnityEngine.Vector2(-0.8f, -0.8f),
			new UnityEngine.Vector2(0.8f, 0.8f),
			new UnityEngine.Vector2(2.5f, 2.5f),
			new UnityEngine.Vector2(4.2f, 4.2f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-5f, 5f),
			new UnityEngine.Vector2(5f, 5f),
			new UnityEngine.Vector2(-5f, -5f),
			new UnityEngine.Vector2(5f, -5f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-12f, 12f),
			new UnityEngine.Vector2(12f, 12f),
			new UnityEngine.Vector2(-12f, -12f),
			new UnityEngine.Vector2(12f, -12f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-1.5f, 5.5f),
			new UnityEngine.Vector2(1.5f, 5.5f),
			new UnityEngine.Vector2(11f, 11f),
			new UnityEngine.Vector2(-11f, 11f),
			new UnityEngine.Vector2(-11f, -7f),
			new UnityEngine.Vector2(11f, -7f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(4f, 6.92f),
			new UnityEngine.Vector2(-4.01f, -6.93f),
			new UnityEngine.Vector2(6.92f, -4.01f),
			new UnityEngine.Vector2(-6.93f, 4f),
			new UnityEngine.Vector2(-8.5f, 4f),
			new UnityEngine.Vector2(8.5f, -4.01f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-6.02f, -2.48f),
			new UnityEngine.Vector2(6.01f, 2.47f),
			new UnityEngine.Vector2(-6.02f, -6.02f),
			new UnityEngine.Vector2(6.01f, 6.01f),
			new UnityEngine.Vector2(-11f, 7.77f),
			new UnityEngine.Vector2(11f, -7.78f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(1.29f, 4.82f),
			new UnityEngine.Vector2(-1.3f, -4.83f),
			new UnityEngine.Vector2(4.33f, 2.5f),
			new UnityEngine.Vector2(4.82f, -1.3f),
			new UnityEngine.Vector2(2.5f, -4.34f),
			new UnityEngine.Vector2(-8f, 1.8f),
			new UnityEngine.Vector2(-6.8f, 3f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-3.77f, 2.19f),
			new UnityEngine.Vector2(-4.43f, 0.83f),
			new UnityEngine.Vector2(-4.91f, -0.75f),
			new UnityEngine.Vector2(-4.96f, -2.35f),
			new UnityEngine.Vector2(-4.63f, -3.98f),
			new UnityEngine.Vector2(-4.06f, -5.44f),
			new UnityEngine.Vector2(-3.25f, -6.89f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-1.77f, 3.88f),
			new UnityEngine.Vector2(3.88f, -1.77f),
			new UnityEngine.Vector2(4.94f, -0.71f),
			new UnityEngine.Vector2(-0.71f, 4.94f),
			new UnityEngine.Vector2(-3.89f, 1.76f),
			new UnityEngine.Vector2(1.76f, -3.89f),
			new UnityEngine.Vector2(0.7f, -4.95f),
			new UnityEngine.Vector2(-4.95f, 0.7f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-12.5f, 10.5f),
			new UnityEngine.Vector2(-10.5f, 12.5f),
			new UnityEngine.Vector2(11.97f, 10.76f),
			new UnityEngine.Vector2(11.97f, 8.76f),
			new UnityEngine.Vector2(11.97f, 6.76f),
			new UnityEngine.Vector2(11.97f, 4.76f),
			new UnityEngine.Vector2(-11f, -11f),
			new UnityEngine.Vector2(11f, -11f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-11.5f, 11.5f),
			new UnityEngine.Vector2(-10.5f, 10.5f),
			new UnityEngine.Vector2(10.5f, 10.5f),
			new UnityEngine.Vector2(11.5f, 11.5f),
			new UnityEngine.Vector2(10.5f, -10.5f),
			new UnityEngine.Vector2(11.5f, -11.5f),
			new UnityEngine.Vector2(-10.5f, -10.5f),
			new UnityEngine.Vector2(-11.5f, -11.5f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-12f, 12f),
			new UnityEngine.Vector2(12f, 12f),
			new UnityEngine.Vector2(12f, -12f),
			new UnityEngine.Vector2(-12f, -12f),
			new UnityEngine.Vector2(-6f, 6f),
			new UnityEngine.Vector2(6f, 6f),
			new UnityEngine.Vector2(6f, -6f),
			new UnityEngine.Vector2(-6f, -6f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(7.86f, 4.17f),
			new UnityEngine.Vector2(7.86f, 6.17f),
			new UnityEngine.Vector2(-6.5f, -5f),
			new UnityEngine.Vector2(-6.5f, -3f),
			new UnityEngine.Vector2(-12f, 0f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(2f, 0f),
			new UnityEngine.Vector2(4f, 0f),
			new UnityEngine.Vector2(5.79f, -1.56f),
			new UnityEngine.Vector2(7.39f, -3.07f),
			new UnityEngine.Vector2(0f, -2f),
			new UnityEngine.Vector2(0f, -4f),
			new UnityEngine.Vector2(-1.56f, -5.8f),
			new UnityEngine.Vector2(-3.07f, -7.4f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-1f, 3.75f),
			new UnityEngine.Vector2(1f, 3.75f),
			new UnityEngine.Vector2(-3.75f, 1f),
			new UnityEngine.Vector2(-3.75f, -1f),
			new UnityEngine.Vector2(-1f, -3.75f),
			new UnityEngine.Vector2(1f, -3.75f),
			new UnityEngine.Vector2(3.75f, -1f),
			new UnityEngine.Vector2(3.75f, 1f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(1.5f, 1.5f),
			new UnityEngine.Vector2(4.5f, 1.5f),
			new UnityEngine.Vector2(7.5f, 1.5f),
			new UnityEngine.Vector2(10.5f, 1.5f),
			new UnityEngine.Vector2(-10.5f, 10.5f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-8f, 0f),
			new UnityEngine.Vector2(0f, 8f),
			new UnityEngine.Vector2(8f, 0f),
			new UnityEngine.Vector2(0f, -8f),
			new UnityEngine.Vector2(-8f, -2f),
			new UnityEngine.Vector2(-2f, 8f),
			new UnityEngine.Vector2(8f, 2f),
			new UnityEngine.Vector2(2f, -8f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(3f, 3f),
			new UnityEngine.Vector2(4.09f, 1.09f),
			new UnityEngine.Vector2(4.09f, -1.1f),
			new UnityEngine.Vector2(2.99f, -3.01f),
			new UnityEngine.Vector2(1.09f, -4.1f),
			new UnityEngine.Vector2(-1.1f, -4.1f),
			new UnityEngine.Vector2(-3.01f, -3f),
			new UnityEngine.Vector2(-4.1f, -1.1f),
			new UnityEngine.Vector2(0f, 7.5f)
		}
	};

	/// <summary>
	/// Per challenge level, x and z positions for the black coins the player must pot, placed on
	/// balls 10, 11, … (slots 9 upward). The row length is also the number of pots needed to win
	/// the level.
	/// </summary>
	[NonSerialized]
	public static UnityEngine.Vector2[][] chall_ballPosArr = new UnityEngine.Vector2[][]
	{
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(0f, -2f),
			new UnityEngine.Vector2(-5f, -3f),
			new UnityEngine.Vector2(5f, -3f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(5f, -5f),
			new UnityEngine.Vector2(-5f, -5f),
			new UnityEngine.Vector2(5f, 5f),
			new UnityEngine.Vector2(-5f, 5f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(0f, 4.8f),
			new UnityEngine.Vector2(-1.8f, 2.9f),
			new UnityEngine.Vector2(1.8f, 2.9f),
			new UnityEngine.Vector2(-3.7f, 1f),
			new UnityEngine.Vector2(3.7f, 1f),
			new UnityEngine.Vector2(-5.5f, -0.7f),
			new UnityEngine.Vector2(5.5f, -0.7f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(0f, 7.5f),
			new UnityEngine.Vector2(-3.1f, 6.8f),
			new UnityEngine.Vector2(3.1f, 6.8f),
			new UnityEngine.Vector2(-5.3f, 5.3f),
			new UnityEngine.Vector2(5.3f, 5.3f),
			new UnityEngine.Vector2(-6.8f, 3.1f),
			new UnityEngine.Vector2(6.8f, 3.1f),
			new UnityEngine.Vector2(-7.5f, 0f),
			new UnityEngine.Vector2(7.5f, 0f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(-2.5f, 0f),
			new UnityEngine.Vector2(-5f, 0f),
			new UnityEngine.Vector2(2.5f, 0f),
			new UnityEngine.Vector2(5f, 0f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(-13.1f, 0f),
			new UnityEngine.Vector2(13.1f, 0f),
			new UnityEngine.Vector2(-5f, 13f),
			new UnityEngine.Vector2(5f, 13f),
			new UnityEngine.Vector2(-5f, -13f),
			new UnityEngine.Vector2(5f, -13f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-4.7f, 7f),
			new UnityEngine.Vector2(-2.3f, 7f),
			new UnityEngine.Vector2(0f, 7f),
			new UnityEngine.Vector2(2.3f, 7f),
			new UnityEngine.Vector2(4.7f, 7f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-4.1f, 4.9f),
			new UnityEngine.Vector2(-3.6f, 2.7f),
			new UnityEngine.Vector2(-2f, 0.9f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(2f, -0.9f),
			new UnityEngine.Vector2(3.6f, -2.7f),
			new UnityEngine.Vector2(4.1f, -4.9f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(0f, 3f),
			new UnityEngine.Vector2(0f, -3f),
			new UnityEngine.Vector2(-4f, 7f),
			new UnityEngine.Vector2(7f, 4f),
			new UnityEngine.Vector2(4f, -7f),
			new UnityEngine.Vector2(-7f, -4f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(-3f, 2.1f),
			new UnityEngine.Vector2(3f, 2.1f),
			new UnityEngine.Vector2(-3.6f, 0f),
			new UnityEngine.Vector2(3.6f, 0f),
			new UnityEngine.Vector2(-3f, -2.1f),
			new UnityEngine.Vector2(3f, -2.1f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-6.9f, 0.5f),
			new UnityEngine.Vector2(-4.5f, 0.5f),
			new UnityEngine.Vector2(-2.1f, 1.3f),
			new UnityEngine.Vector2(-0.2f, 2.9f),
			new UnityEngine.Vector2(1.8f, 4.3f),
			new UnityEngine.Vector2(4.3f, 4.3f),
			new UnityEngine.Vector2(6.5f, 3.1f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(-1.7f, 1.7f),
			new UnityEngine.Vector2(1.7f, 1.7f),
			new UnityEngine.Vector2(-1.7f, -1.7f),
			new UnityEngine.Vector2(1.7f, -1.7f),
			new UnityEngine.Vector2(-3.5f, 3.5f),
			new UnityEngine.Vector2(3.5f, 3.5f),
			new UnityEngine.Vector2(-3.5f, -3.5f),
			new UnityEngine.Vector2(3.5f, -3.5f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-5.1f, -5.1f),
			new UnityEngine.Vector2(-3.4f, -3.4f),
			new UnityEngine.Vector2(-1.7f, -1.7f),
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(1.7f, 1.7f),
			new UnityEngine.Vector2(3.4f, 3.4f),
			new UnityEngine.Vector2(5.1f, 5.1f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(-4f, 9.5f),
			new UnityEngine.Vector2(4f, 9.5f),
			new UnityEngine.Vector2(-4f, -9.5f),
			new UnityEngine.Vector2(4f, -9.5f),
			new UnityEngine.Vector2(-9.5f, 4f),
			new UnityEngine.Vector2(9.5f, 4f),
			new UnityEngine.Vector2(-9.5f, -4f),
			new UnityEngine.Vector2(9.5f, -4f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(-11f, 11f),
			new UnityEngine.Vector2(11f, 11f),
			new UnityEngine.Vector2(-11f, -11f),
			new UnityEngine.Vector2(11f, -11f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(2f, 2.4f),
			new UnityEngine.Vector2(-2f, 2.4f),
			new UnityEngine.Vector2(-1f, 8.5f),
			new UnityEngine.Vector2(1f, 8.5f),
			new UnityEngine.Vector2(0f, -3f),
			new UnityEngine.Vector2(0f, -6f),
			new UnityEngine.Vector2(-9.54f, -3f),
			new UnityEngine.Vector2(9.59f, -3f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(3f, 0f),
			new UnityEngine.Vector2(-3f, 0f),
			new UnityEngine.Vector2(0f, -3f),
			new UnityEngine.Vector2(0f, 3f),
			new UnityEngine.Vector2(-4.01f, 6.92f),
			new UnityEngine.Vector2(4f, -6.93f),
			new UnityEngine.Vector2(6.92f, 4f),
			new UnityEngine.Vector2(-6.93f, -4.01f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-0.71f, -7.78f),
			new UnityEngine.Vector2(-2.48f, -6.02f),
			new UnityEngine.Vector2(-4.25f, -4.25f),
			new UnityEngine.Vector2(-2.48f, -2.48f),
			new UnityEngine.Vector2(2.47f, 2.47f),
			new UnityEngine.Vector2(4.24f, 4.24f),
			new UnityEngine.Vector2(2.47f, 6.01f),
			new UnityEngine.Vector2(0.7f, 7.77f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(0f, -5f),
			new UnityEngine.Vector2(0f, 5f),
			new UnityEngine.Vector2(5f, 0f),
			new UnityEngine.Vector2(3.53f, 3.53f),
			new UnityEngine.Vector2(3.53f, -3.54f),
			new UnityEngine.Vector2(-8f, 3f),
			new UnityEngine.Vector2(-6.8f, 1.8f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-6.2f, 0f),
			new UnityEngine.Vector2(-5.61f, 1.46f),
			new UnityEngine.Vector2(-4.79f, 2.89f),
			new UnityEngine.Vector2(-3.91f, 4.23f),
			new UnityEngine.Vector2(-3.02f, 5.56f),
			new UnityEngine.Vector2(-2.37f, 7.02f),
			new UnityEngine.Vector2(-2.19f, 8.64f),
			new UnityEngine.Vector2(-2.53f, 10.18f),
			new UnityEngine.Vector2(-3.36f, 11.68f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-3.89f, -1.77f),
			new UnityEngine.Vector2(-1.77f, -3.89f),
			new UnityEngine.Vector2(-0.71f, -4.95f),
			new UnityEngine.Vector2(-4.95f, -0.71f),
			new UnityEngine.Vector2(1.76f, 3.88f),
			new UnityEngine.Vector2(3.88f, 1.76f),
			new UnityEngine.Vector2(4.94f, 0.7f),
			new UnityEngine.Vector2(0.7f, 4.94f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-6.01f, 1.5f),
			new UnityEngine.Vector2(-6.01f, -1.5f),
			new UnityEngine.Vector2(-4.51f, 0f),
			new UnityEngine.Vector2(-7.51f, 0f),
			new UnityEngine.Vector2(7.13f, 0f),
			new UnityEngine.Vector2(7.13f, 2.5f),
			new UnityEngine.Vector2(7.13f, 5f),
			new UnityEngine.Vector2(7.13f, -2.5f),
			new UnityEngine.Vector2(7.13f, -5f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-6f, 0f),
			new UnityEngine.Vector2(6f, 0f),
			new UnityEngine.Vector2(0f, 6f),
			new UnityEngine.Vector2(-4.25f, 4.24f),
			new UnityEngine.Vector2(4.24f, 4.24f),
			new UnityEngine.Vector2(2.29f, 5.54f),
			new UnityEngine.Vector2(-2.3f, 5.54f),
			new UnityEngine.Vector2(-5.55f, 2.3f),
			new UnityEngine.Vector2(5.54f, 2.3f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-12f, -2f),
			new UnityEngine.Vector2(-12f, 2f),
			new UnityEngine.Vector2(2f, 12f),
			new UnityEngine.Vector2(-2f, 12f),
			new UnityEngine.Vector2(12f, -2f),
			new UnityEngine.Vector2(12f, 2f),
			new UnityEngine.Vector2(-2f, -12f),
			new UnityEngine.Vector2(2f, -12f),
			new UnityEngine.Vector2(0f, 0f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(6.36f, 4.17f),
			new UnityEngine.Vector2(6.36f, 2.17f),
			new UnityEngine.Vector2(6.36f, 0.17f),
			new UnityEngine.Vector2(-3f, -6.5f),
			new UnityEngine.Vector2(-5f, -6.5f),
			new UnityEngine.Vector2(4.36f, 12f),
			new UnityEngine.Vector2(6.36f, 12f),
			new UnityEngine.Vector2(10.86f, -9.33f),
			new UnityEngine.Vector2(12.86f, -9.33f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-2f, 0f),
			new UnityEngine.Vector2(-4f, 0f),
			new UnityEngine.Vector2(-5.8f, 1.55f),
			new UnityEngine.Vector2(-7.4f, 3.06f),
			new UnityEngine.Vector2(0f, 4f),
			new UnityEngine.Vector2(1.55f, 5.79f),
			new UnityEngine.Vector2(3.06f, 7.39f),
			new UnityEngine.Vector2(0f, 2f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(0f, 6f),
			new UnityEngine.Vector2(0f, 4.5f),
			new UnityEngine.Vector2(-4.5f, 0f),
			new UnityEngine.Vector2(-6f, 0f),
			new UnityEngine.Vector2(0f, -4.5f),
			new UnityEngine.Vector2(0f, -6f),
			new UnityEngine.Vector2(4.5f, 0f),
			new UnityEngine.Vector2(6f, 0f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(0f, 0f),
			new UnityEngine.Vector2(-7.5f, -1.5f),
			new UnityEngine.Vector2(3f, 0f),
			new UnityEngine.Vector2(4.5f, -1.5f),
			new UnityEngine.Vector2(6f, 0f),
			new UnityEngine.Vector2(7.5f, -1.5f),
			new UnityEngine.Vector2(9f, 0f),
			new UnityEngine.Vector2(-4.5f, -1.5f),
			new UnityEngine.Vector2(-3f, 0f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(-12.02f, 4.97f),
			new UnityEngine.Vector2(4.97f, 12.01f),
			new UnityEngine.Vector2(12.01f, -4.98f),
			new UnityEngine.Vector2(-4.98f, -12.02f),
			new UnityEngine.Vector2(-10.17f, 4.2f),
			new UnityEngine.Vector2(4.2f, 10.16f),
			new UnityEngine.Vector2(10.16f, -4.21f),
			new UnityEngine.Vector2(-4.21f, -10.17f)
		},
		new UnityEngine.Vector2[]
		{
			new UnityEngine.Vector2(1.5f, 1.5f),
			new UnityEngine.Vector2(0f, 6f),
			new UnityEngine.Vector2(2.12f, 0f),
			new UnityEngine.Vector2(1.5f, -1.5f),
			new UnityEngine.Vector2(0f, -2.13f),
			new UnityEngine.Vector2(-1.5f, -1.51f),
			new UnityEngine.Vector2(-2.13f, -0.01f),
			new UnityEngine.Vector2(-1.51f, 1.49f),
			new UnityEngine.Vector2(-0.01f, 2.12f)
		}
	};

	/// <summary>
	/// Static flag read by OnGUI. When true the strike button is enabled and the power meter is
	/// drawn at full opacity; when false the button is disabled and the meter is drawn at half
	/// opacity. Start sets it true for each new scene.
	/// </summary>
	[NonSerialized]
	public static bool strikerPlaceble = true;

	/// <summary>
	/// Striker speed below which the other balls are checked for rest; those balls must be at or
	/// below the stricter 0.05.
	/// </summary>
	private float ballStandingVelocity = 0.1f;

	/// <summary>
	/// Range allowed for the striker's x while it is slid by hand.
	/// </summary>
	private float STRIKER_POS_MAX = 8.4f;

	private float STRIKER_POS_MIN = -8.4f;

	/// <summary>
	/// Striker x used while placing it by hand and when resetStriker moves it to the baseline.
	/// </summary>
	private float strikerPos = 6f;

	private int strikerPosNextCounter;

	private int score;

	/// <summary>
	/// Three outside the challenge and one inside it. Only the challenge striker-pocket path
	/// decrements it, and reaching 0 ends the game.
	/// </summary>
	private int livesLeft;

	private int player1wins;

	private int player2wins;

	/// <summary>
	/// Static result read by twoPlayerFinishGui to name the winner; it is cleared again by Play
	/// Again.
	/// </summary>
	[NonSerialized]
	public static bool _2P_player1won;

	/// <summary>
	/// Whose shot it is in two-player mode. It decides the baseline in resetStriker, which coins
	/// count as own pots, and which side of the HUD is highlighted.
	/// </summary>
	private bool player1Turn = true;

	/// <summary>
	/// Which colour player 1 owns. finishTwoPlayerGame gives white and the first shot of the next
	/// game to the winner.
	/// </summary>
	private bool player1_isWhite = true;

	private bool gamePaused;

	private bool showTwoPlayerFinishGui;

	private bool pauseMenuGoing;

	/// <summary>
	/// Animated y positions of the pause buttons and title, in layout units that pauseGui
	/// multiplies by mul when drawing.
	/// </summary>
	private float pauseMenuBtnAnimPos;

	private float pausedTextYpos;

	private bool showQuitMessage;

	private bool gameOver;

	private UnityEngine.Texture2D gameOverText;

	/// <summary>
	/// y of the challenge-complete texture, eased from −50 toward 50 by ChallengeWinGui.
	/// </summary>
	private float challengeComTexYpos = -50f;

	private UnityEngine.Texture2D challengeComlplete;

	/// <summary>
	/// Shows the objective text until the first shot.
	/// </summary>
	private bool showChallengeTip = true;

	private int TIME_TRIAL_TIME = 240;

	/// <summary>
	/// Time-trial budget in seconds measured from level load. Each pot adds 10 and pocketing the
	/// striker subtracts 10.
	/// </summary>
	private int timeTrialTime = 240;

	/// <summary>
	/// Factor applied to the 250 points of each time-trial pot. It is raised by pot streaks, and
	/// each decrease here is floored at 1.
	/// </summary>
	private float timeTrialScoreMultiplier = 1f;

	/// <summary>
	/// Consecutive time-trial pots, carried across shots until a shot pots nothing or the striker
	/// is pocketed. It drives the multiplier and the streak icons.
	/// </summary>
	private int backToBackPots;

	private bool showSettingsGui;

	private UnityEngine.Texture2D hudBackTex;

	private UnityEngine.Texture2D btbPlace;

	private UnityEngine.Texture2D cueBallTwoPlayerTex;

	/// <summary>
	/// x of the turn marker in twoPlayerGui. It eases toward cueBallTwoPlayerPosNext, which is 10 ×
	/// mul for player 1 and the right edge minus 28 × mul for player 2.
	/// </summary>
	private float cueBallTwoPlayerPos = 10f * mainMenu.mul;

	private float cueBallTwoPlayerPosNext = 10f * mainMenu.mul;

	/// <summary>
	/// Three coin icons kept in a static and loaded only when it is still null. Index 0 is used for
	/// balls 1–9, 1 for 10–18 and 2 for the queen, which matches (ball number − 1) / 9.
	/// </summary>
	[NonSerialized]
	public static UnityEngine.Texture[] btbBallsTex;

	/// <summary>
	/// Icon number (1–3) for each pot in the current time-trial streak. It has six slots, so only
	/// the first six pots of a streak are recorded and drawn.
	/// </summary>
	[NonSerialized]
	public static int[] btbBallsPottedArray;

	private int secondsLeft;

	private string curTime;

	[NonSerialized]
	public static UnityEngine.AudioClip cueballHitSound;

	private int totalSeconds;

	private int minute;

	private int sec;

	private string timeText;

	private int ballTexIndex;

	/// <summary>
	/// Whole seconds since level load already added to mainMenu.totalTimePlayed, so repeated saves
	/// add only the new part.
	/// </summary>
	private int totalTimeSavedInCurrentSession;

	public virtual void Start()
	{
		// pauseUnpauseGame sets timeScale to 0 and a scene can be left from the pause menu, so it
		// is restored here or the new scene would stay frozen.
		UnityEngine.Time.timeScale = 1f;
		// Scale from layout space to the real screen; a screen twice the layout width gives an x
		// scale of 2.
		UnityEngine.Vector3 vector = new UnityEngine.Vector3((float)UnityEngine.Screen.width / nativeWidth, (float)UnityEngine.Screen.height / nativeHeight, 1f);
		guiMatrix = UnityEngine.Matrix4x4.TRS(UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity, vector);
		thisTransform = base.transform;
		thisRigidbody = base.rigidbody;
		cueObj = UnityEngine.GameObject.Find("cue");
		cueObjTransform = cueObj.transform;
		cameraObj = UnityEngine.GameObject.Find("Camera");
		cameraObjTransform = cameraObj.transform;
		cameraParentObj = UnityEngine.GameObject.Find("cameraParent");
		cameraParentObjTransform = cameraParentObj.transform;
		ballLineObj = UnityEngine.GameObject.Find("ballLine");
		ballLineObjTransform = ballLineObj.transform;
		ballInHandIndicatorObj = UnityEngine.GameObject.Find("ballInHandIndicator");
		cueX = cueObjTransform.eulerAngles.y;
		// The camera parent starts at pitch cameraY and the cue's yaw, then the camera is made its
		// child so that rotating the parent orbits it.
		camRotation = UnityEngine.Quaternion.Euler(cameraY, cueObjTransform.rotation.eulerAngles.y, 0f);
		cameraParentObjTransform.rotation = camRotation;
		cameraObjTransform.parent = cameraParentObjTransform;
		ballInHandIndicatorObj.SetActive(false);
		// Statics keep their values across scene loads, so both are reset for the new game.
		ballIsStanding = false;
		strikerPlaceble = true;
		// In the challenge every ball is hidden and moved to x = 100, so only the balls
		// placeBallsChallenge lays out take part.
		for (i = 0; i < 19; i++)
		{
			ballsArray[i] = UnityEngine.GameObject.Find(string.Empty + (i + 1));
			if (mainMenu.gameMode != GAME_MODE.SINGLE_PLAYER_CHALLENGE)
			{
				continue;
			}
			ballsArray[i].renderer.enabled = false;
			UnityEngine.Vector3 position = ballsArray[i].transform.position;
			position.x = 100;
			ballsArray[i].transform.position = position;
		}
		if (mainMenu.gameMode == GAME_MODE.SINGLE_PLAYER_CHALLENGE)
		{
			// StartCoroutine runs placeBallsChallenge up to its first yield immediately, so the
			// level layout is already on the table when the lines below run.
			StartCoroutine(placeBallsChallenge());
		}
		// Loaded once per run; later scenes reuse the static array.
		if (btbBallsTex == null)
		{
			btbBallsTex = new UnityEngine.Texture[3];
			for (i = 0; i < 3; i++)
			{
				btbBallsTex[i] = (UnityEngine.Texture)UnityEngine.Resources.Load(mainMenu.resourcePrefix + "btb-balls/" + (i + 1));
			}
		}
		// Made fresh each scene, unlike the icons, because it holds the current streak.
		btbBallsPottedArray = new int[6];
		livesLeft = ((mainMenu.gameMode != GAME_MODE.SINGLE_PLAYER_CHALLENGE) ? 3 : 1);
		powerSliderBG = (UnityEngine.Texture2D)UnityEngine.Resources.Load(mainMenu.resourcePrefix + "powerSlider/normalBG");
		powerSliderThumbTex = (UnityEngine.Texture2D)UnityEngine.Resources.Load(mainMenu.resourcePrefix + "powerSlider/powerThumb");
		powerSliderFillStyle.normal.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load(mainMenu.resourcePrefix + "powerSlider/powerFill");
		strikeBtn_Style.normal.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load(mainMenu.resourcePrefix + "powerSlider/strikeBtn_n");
		guideBtnStyle.normal.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load(mainMenu.resourcePrefix + "guideBtn_n");
		pauseBtnStyle.normal.background = (UnityEngine.Texture2D)UnityEngine.Resources.Load(mainMenu.resourcePrefix + "pauseBtn_n");
		gameOverText = (UnityEngine.Texture2D)UnityEngine.Resources.Load("gameOverText");
		challengeComlplete = (UnityEngine.Texture2D)UnityEngine.Resources.Load("challengeComlplete");
		hudBackTex = (UnityEngine.Texture2D)UnityEngine.Resources.Load("hud_back");
		btbPlace = (UnityEngine.Texture2D)UnityEngine.Resources.Load("btb-place");
		cueBallTwoPlayerTex = (UnityEngine.Texture2D)UnityEngine.Resources.Load(mainMenu.resourcePrefix + "cueBall-twoPlayer");
		whitePottedArray = new int[10];
		blackPottedArray = new int[10];
		// Read after the challenge layout above, so in that mode the stored positions are the
		// level layout for placed balls and x = 100 for the rest.
		if (ballPositions == null)
		{
			ballPositions = new UnityEngine.Vector3[19];
			for (i = 0; i < 19; i++)
			{
				ballPositions[i] = UnityEngine.GameObject.Find(string.Empty + (i + 1)).transform.position;
			}
		}
		cueballHitSound = (UnityEngine.AudioClip)UnityEngine.Resources.Load("sounds/cueball-hit");
		if (ballPocketSound == null)
		{
			ballPocketSound = (UnityEngine.AudioClip)UnityEngine.Resources.Load("sounds/ball-pocket");
		}
		// musicVol runs from 0 to 4, so the volume ranges from 0 to 0.2.
		startup.musicObj.audio.volume = mainMenu.musicVol / 20f;
	}

	/// <summary>
	/// Per-frame order: Escape handling, an early return while a blocking screen is up, rest
	/// detection with end-of-shot rules, touch aiming, flick easing, striker pick-up, keyboard
	/// axes, then the cue, camera and guide updates built from the resulting values.
	/// </summary>
	public virtual void Update()
	{
		// Escape opens the pause menu during play. While paused it closes the settings screen
		// first, saving the powder value, or else closes the quit confirmation.
		if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Escape))
		{
			if (!loading && !gameOver && !showTwoPlayerFinishGui && !showChallengeWin && !gamePaused)
			{
				pauseGameFunction();
			}
			else if (showSettingsGui)
			{
				showSettingsGui = false;
				UnityEngine.PlayerPrefs.SetFloat("powderAmount", mainMenu.powderAmount);
			}
			else if (showQuitMessage)
			{
				showQuitMessage = false;
			}
		}
		// A timeScale of 0 does not stop Update, so pause and the end screens are honoured here by
		// returning before any input or rule processing.
		if (gamePaused || gameOver || showTwoPlayerFinishGui)
		{
			return;
		}
		// First gate of rest detection: the striker must be slower than 0.1.
		if (thisRigidbody.velocity.magnitude < ballStandingVelocity)
		{
			// The guard makes the end-of-shot block run only on the frame the table becomes still,
			// not on every frame while it stays still.
			if (!ballIsStanding)
			{
				ballIsStanding = true;
				for (i = 0; i < 19; i++)
				{
					// Hidden (pocketed) balls are skipped, so a pocketed ball still moving
					// somewhere does not block rest.
					if (ballsArray[i].renderer.enabled && !(ballsArray[i].rigidbody.velocity.magnitude <= 0.05f))
					{
						ballIsStanding = false;
					}
				}
				if (ballIsStanding)
				{
					if (showGuide)
					{
						ballLineObj.renderer.enabled = true;
					}
					// The shot pocketed nothing that counts: two-player passes the turn, and time
					// trial settles the pot streak.
					if (!ballPottedInThisTurn)
					{
						switch (mainMenu.gameMode)
						{
						case GAME_MODE.TWO_PLAYER_15_BALL:
							// A striker foul has already switched the turn in OnTriggerEnter;
							// switching again here would hand it straight back.
							if (!foulInThisTurn)
							{
								player1Turn = !player1Turn;
								if (player1Turn)
								{
									cueBallTwoPlayerPosNext = 10 * mul;
								}
								else
								{
									cueBallTwoPlayerPosNext = mainMenu.SCREEN_WIDTH - 28 * mul;
								}
							}
							break;
						case GAME_MODE.SINGLE_PLAYER_TIME_TRIAL:
							// The streak is settled into the multiplier: 3 pots add 2, a single
							// pot adds 0.1, and no pot takes away 0.2 with a floor of 1. The
							// streak then restarts.
							if (backToBackPots > 1)
							{
								timeTrialScoreMultiplier += backToBackPots - 1;
							}
							else if (backToBackPots > 0)
							{
								timeTrialScoreMultiplier += 0.1f;
							}
							else
							{
								timeTrialScoreMultiplier -= 0.2f;
								if (timeTrialScoreMultiplier < 1f)
								{
									timeTrialScoreMultiplier = 1f;
								}
							}
							backToBackPots = 0;
							break;
						}
						// A queen pocketed on the previous shot without a covering pot now goes
						// back to its start spot and is shown again.
						if (queenPottedInThisTurn && !queenPotted)
						{
							ballsArray[18].transform.position = ballPositions[18];
							ballsArray[18].renderer.enabled = true;
							queenPottedInThisTurn = false;
						}
					}
					// After a shot that did pot, a streak longer than five is cashed here (6 adds
					// 6) and restarted.
					if (backToBackPots > 5)
					{
						timeTrialScoreMultiplier += backToBackPots;
						backToBackPots = 0;
					}
					// Clears residual drift under the 0.1 threshold before resetStriker moves the
					// striker.
					thisRigidbody.velocity = UnityEngine.Vector3.zero;
					StartCoroutine(resetStriker());
				}
			}
		}
		else if (ballIsStanding)
		{
			// The striker is moving again, so the table is no longer at rest and the guide is
			// hidden.
			ballIsStanding = false;
			if (showGuide)
			{
				ballLineObj.renderer.enabled = false;
			}
		}
		if (UnityEngine.Input.touchCount > 0)
		{
			UnityEngine.TouchPhase phase = UnityEngine.Input.GetTouch(0).phase;
			if (phase == UnityEngine.TouchPhase.Began)
			{
				prevX = UnityEngine.Input.GetTouch(0).position.x;
				prevY = UnityEngine.Input.GetTouch(0).position.y;
				startX = prevX;
				leftEasing = false;
				rightEasing = false;
				// Converts the power meter's left edge to screen pixels. With mul 1 a touch
				// starting at or beyond it cannot turn the cue.
				canRotate = startX < powerMeter1Rect.x * ((float)UnityEngine.Screen.width / nativeWidth);
			}
			if (canRotate && phase == UnityEngine.TouchPhase.Moved)
			{
				curX = UnityEngine.Input.GetTouch(0).position.x;
				curY = UnityEngine.Input.GetTouch(0).position.y;
				leftEasing = false;
				rightEasing = false;
				// iPhoneTouchX only changes when the finger moved, so a still frame keeps the last
				// step for the flick check on release.
				if (curX > prevX)
				{
					iPhoneTouchX = curX - prevX;
					prevX = curX;
				}
				else if (curX < prevX)
				{
					iPhoneTouchX = curX - prevX;
					prevX = curX;
				}
				if (ballInHand)
				{
					// Yaw between 90 and 270 means the view faces the other way, so the drag is
					// inverted to keep the striker moving with the finger. The slide is
					// deltaPosition × 0.1 / mul, so 20 pixels at mul 1 moves it 2 units.
					if (cueObjTransform.rotation.eulerAngles.y > 90f && cueObjTransform.rotation.eulerAngles.y < 270f)
					{
						strikerPos -= UnityEngine.Input.GetTouch(0).deltaPosition.x * 0.1f / (float)mul;
						strikerPos = UnityEngine.Mathf.Clamp(strikerPos, STRIKER_POS_MIN, STRIKER_POS_MAX);
					}
					else
					{
						strikerPos += UnityEngine.Input.GetTouch(0).deltaPosition.x * 0.1f / (float)mul;
						strikerPos = UnityEngine.Mathf.Clamp(strikerPos, STRIKER_POS_MIN, STRIKER_POS_MAX);
					}
				}
				else
				{
					cueX += iPhoneTouchX * xSpeed / (float)mul;
					// Pitch changes only while the finger stays within 40 pixels horizontally of
					// where it started, so sideways aiming drags do not tilt the camera. Each
					// 80-pixel vertical step moves the target by 10 degrees, and upward drags
					// lower it.
					if (!topCamera && startX - curX > -40f && startX - curX < 40f)
					{
						if (curY - prevY > 80f)
						{
							cameraYtarget -= 10f;
							prevY = curY;
						}
						else if (curY - prevY < -80f)
						{
							cameraYtarget += 10f;
							prevY = curY;
						}
						if (cameraYtarget < CAMERA_Y_MIN)
						{
							cameraYtarget = CAMERA_Y_MIN;
						}
						else if (cameraYtarget > CAMERA_Y_MAX)
						{
							cameraYtarget = CAMERA_Y_MAX;
						}
					}
				}
			}
			// A release whose last step exceeded 5 × mul pixels starts easing in that direction.
			if (phase == UnityEngine.TouchPhase.Ended)
			{
				if (iPhoneTouchX > 5f * (float)mul)
				{
					rightEasing = true;
					leftEasing = false;
				}
				else if (iPhoneTouchX < -5f * (float)mul)
				{
					leftEasing = true;
					rightEasing = false;
				}
			}
		}
		// Each frame the remaining step shrinks to 0.905 of itself, so a 20-pixel flick is about
		// 10 after seven frames (0.905^7 ≈ 0.50). The sign checks zero it if it has the wrong sign
		// for the easing direction.
		if (rightEasing)
		{
			iPhoneTouchX *= 0.905f;
			if (iPhoneTouchX < 0f)
			{
				iPhoneTouchX = 0f;
			}
		}
		else if (leftEasing)
		{
			iPhoneTouchX *= 0.905f;
			if (iPhoneTouchX > 0f)
			{
				iPhoneTouchX = 0f;
			}
		}
		if (rightEasing || leftEasing)
		{
			cueX += iPhoneTouchX * xSpeed / (float)mul;
		}
		// A press on the golaTouchTigger collider while the table is at rest picks up the striker.
		// The ray uses only golaTouchTiggerLayerMask, and the collider's name must also match.
		if (ballIsStanding && UnityEngine.Input.GetMouseButtonDown(0) && UnityEngine.Physics.Raycast(UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition), out strikerTouchHit, 100f, golaTouchTiggerLayerMask.value) && strikerTouchHit.collider.name == "golaTouchTigger")
		{
			ballInHand = true;
			ballInHandIndicatorObj.SetActive(true);
		}
		if (ballIsStanding && UnityEngine.Input.GetMouseButtonUp(0) && ballInHand)
		{
			ballInHand = false;
			ballInHandIndicatorObj.SetActive(false);
		}
		// While the striker is held, its x follows strikerPos and the indicator sits under it. The
		// indicator spins 50 degrees per second and pulses in scale between 3.5 and 5.3.
		if (ballInHand)
		{
			UnityEngine.Vector3 position = thisTransform.position;
			position.x = strikerPos;
			thisTransform.position = position;
			UnityEngine.Vector3 position2 = ballInHandIndicatorObj.transform.position;
			position2.x = thisTransform.position.x;
			ballInHandIndicatorObj.transform.position = position2;
			UnityEngine.Vector3 position3 = ballInHandIndicatorObj.transform.position;
			position3.z = thisTransform.position.z;
			ballInHandIndicatorObj.transform.position = position3;
			UnityEngine.Quaternion localRotation = ballInHandIndicatorObj.transform.localRotation;
			UnityEngine.Vector3 eulerAngles = localRotation.eulerAngles;
			eulerAngles.y = ballInHandIndicatorObj.transform.localRotation.eulerAngles.y + 50f * UnityEngine.Time.deltaTime;
			localRotation.eulerAngles = eulerAngles;
			ballInHandIndicatorObj.transform.localRotation = localRotation;
			ballInHandIndicatorObj.transform.localScale = new UnityEngine.Vector3(UnityEngine.Mathf.PingPong(UnityEngine.Time.time * 2f, 1.8f) + 3.5f, UnityEngine.Mathf.PingPong(UnityEngine.Time.time * 2f, 1.8f) + 3.5f, 1f);
		}
		// Axes are read on every platform except iPhone. They slide the held striker, turn the
		// cue, or move the pitch target by 0.48 per unit of axis per frame.
		if (UnityEngine.Application.platform != UnityEngine.RuntimePlatform.IPhonePlayer)
		{
			if (ballInHand)
			{
				if (cueObjTransform.rotation.eulerAngles.y > 90f && cueObjTransform.rotation.eulerAngles.y < 270f)
				{
					strikerPos -= UnityEngine.Input.GetAxis("Horizontal") * xSpeed * 4f;
					strikerPos = UnityEngine.Mathf.Clamp(strikerPos, STRIKER_POS_MIN, STRIKER_POS_MAX);
				}
				else
				{
					strikerPos += UnityEngine.Input.GetAxis("Horizontal") * xSpeed * 4f;
					strikerPos = UnityEngine.Mathf.Clamp(strikerPos, STRIKER_POS_MIN, STRIKER_POS_MAX);
				}
			}
			else
			{
				if (UnityEngine.Input.GetAxis("Horizontal") != 0f)
				{
					cueX += UnityEngine.Input.GetAxis("Horizontal") * xSpeed * 4f;
				}
				if (UnityEngine.Input.GetAxis("Vertical") != 0f)
				{
					cameraYtarget += UnityEngine.Input.GetAxis("Vertical") * xSpeed * 4f;
					if (cameraYtarget < CAMERA_Y_MIN)
					{
						cameraYtarget = CAMERA_Y_MIN;
					}
					else if (cameraYtarget > CAMERA_Y_MAX)
					{
						cameraYtarget = CAMERA_Y_MAX;
					}
				}
			}
		}
		// The cue is rebuilt from cueX and snapped to the striker each frame, so its forward axis
		// is the aim used by hitTheBall and updateGuide.
		cueRotation = UnityEngine.Quaternion.Euler(0f, cueX, 0f);
		cueObjTransform.rotation = cueRotation;
		cueObjTransform.position = thisTransform.position;
		if (!topCamera)
		{
			cameraY = UnityEngine.Mathf.SmoothDampAngle(cameraY, cameraYtarget, ref smoothRotation.x, 0.3f);
			camRotation = UnityEngine.Quaternion.Euler(cameraY, cueObjTransform.rotation.eulerAngles.y, 0f);
			cameraParentObjTransform.rotation = camRotation;
			if (cameraObjTransform.IsChildOf(cameraParentObjTransform))
			{
				// The camera backs off as the pitch grows, with local z = −7 − cameraY / 2.4: 40
				// degrees gives about −23.7 and 80 about −40.3. Its own local rotation eases back
				// to zero.
				cameraObjTransform.localPosition = UnityEngine.Vector3.SmoothDamp(cameraObjTransform.localPosition, new UnityEngine.Vector3(0f, 3f, -7f - cameraY / 2.4f), ref camSmoothPosVel, 0.3f);
				UnityEngine.Quaternion localRotation2 = cameraObjTransform.localRotation;
				UnityEngine.Vector3 eulerAngles2 = localRotation2.eulerAngles;
				eulerAngles2.x = UnityEngine.Mathf.SmoothDampAngle(cameraObjTransform.localRotation.eulerAngles.x, 0f, ref camSmoothRotVel.x, 0.3f);
				localRotation2.eulerAngles = eulerAngles2;
				cameraObjTransform.localRotation = localRotation2;
				UnityEngine.Quaternion localRotation3 = cameraObjTransform.localRotation;
				UnityEngine.Vector3 eulerAngles3 = localRotation3.eulerAngles;
				eulerAngles3.y = UnityEngine.Mathf.SmoothDampAngle(cameraObjTransform.localRotation.eulerAngles.y, 0f, ref camSmoothRotVel.y, 0.3f);
				localRotation3.eulerAngles = eulerAngles3;
				cameraObjTransform.localRotation = localRotation3;
				UnityEngine.Quaternion localRotation4 = cameraObjTransform.localRotation;
				UnityEngine.Vector3 eulerAngles4 = localRotation4.eulerAngles;
				eulerAngles4.z = UnityEngine.Mathf.SmoothDampAngle(cameraObjTransform.localRotation.eulerAngles.z, 0f, ref camSmoothRotVel.z, 0.3f);
				localRotation4.eulerAngles = eulerAngles4;
				cameraObjTransform.localRotation = localRotation4;
			}
			// The rig follows the striker only while the table is at rest, so during a shot the
			// view stays where it was.
			if (ballIsStanding)
			{
				UnityEngine.Vector3 position4 = cameraParentObjTransform.position;
				position4.x = UnityEngine.Mathf.SmoothDamp(cameraParentObjTransform.position.x, thisTransform.position.x, ref smoothVelocity.x, 0.3f);
				cameraParentObjTransform.position = position4;
				UnityEngine.Vector3 position5 = cameraParentObjTransform.position;
				position5.y = UnityEngine.Mathf.SmoothDamp(cameraParentObjTransform.position.y, thisTransform.position.y, ref smoothVelocity.y, 0.3f);
				cameraParentObjTransform.position = position5;
				UnityEngine.Vector3 position6 = cameraParentObjTransform.position;
				position6.z = UnityEngine.Mathf.SmoothDamp(cameraParentObjTransform.position.z, thisTransform.position.z, ref smoothVelocity.z, 0.3f);
				cameraParentObjTransform.position = position6;
			}
		}
		if (ballIsStanding && showGuide)
		{
			updateGuide();
		}
	}

	public virtual void OnGUI()
	{
		// Every rectangle below is in layout units and is scaled to the screen by this matrix.
		UnityEngine.GUI.matrix = guiMatrix;
		if (loading)
		{
			mainMenu.leftAlignBigText.alignment = UnityEngine.TextAnchor.MiddleCenter;
			// >> 1 halves the integer before the float cast, which centres a 200 × mul wide box.
			UnityEngine.GUI.Label(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 200 * mul >> 1), (float)(mainMenu.SCREEN_HEIGHT - 50 * mul), (float)(200 * mul), (float)(40 * mul)), "Loading...", mainMenu.leftAlignBigText);
			mainMenu.leftAlignBigText.alignment = UnityEngine.TextAnchor.UpperLeft;
		}
		else if (gameOver)
		{
			gameOverGui();
		}
		else if (showTwoPlayerFinishGui)
		{
			twoPlayerFinishGui();
		}
		else if (showChallengeWin)
		{
			ChallengeWinGui();
		}
		else if (gamePaused)
		{
			if (showSettingsGui)
			{
				settingsGui();
			}
			else
			{
				pauseGui();
			}
		}
		else
		{
			// The if/else chain above draws one full screen at most; this branch is the in-play
			// HUD.
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0f, 0f, mainMenu.SCREEN_WIDTH, 56f * (float)mul), hudBackTex);
			if (UnityEngine.GUI.Button(new UnityEngine.Rect((float)0, (float)(mainMenu.SCREEN_HEIGHT - 50 * mul), (float)(50 * mul), (float)(50 * mul)), string.Empty, pauseBtnStyle))
			{
				pauseGameFunction();
			}
			if (showAlert)
			{
				// OnGUI runs several times per frame, so the damping advances on each call rather
				// than once per frame.
				alertsPosY = UnityEngine.Mathf.SmoothDamp(alertsPosY, alertsPosTargetY, ref alertVelocity, 0.3f);
				UnityEngine.GUI.Box(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 200 * mul >> 1), alertsPosY, (float)(200 * mul), (float)(60 * mul)), string.Empty, mainMenu.roundRectBoxStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 200 * mul >> 1), alertsPosY, (float)(200 * mul), (float)(60 * mul)), alertText, mainMenu.middleAlignTextStyle);
				// Once hiding and within 5 × mul of the off-screen y, the alert stops being drawn.
				if (alertsPosTargetY == alertsPosOutY && alertsPosY < alertsPosOutY + (float)(5 * mul))
				{
					showAlert = false;
				}
				// Once the box is nearly in place (98, compared without mul), a click anywhere
				// hides it early and cancels the pending timed hide.
				if (alertsPosY > 98f && UnityEngine.Input.GetMouseButtonDown(0))
				{
					CancelInvoke("hideAlert");
					hideAlert();
				}
			}
			switch (mainMenu.gameMode)
			{
			case GAME_MODE.SINGLE_PLAYER_CHALLENGE:
				UnityEngine.GUI.Label(new UnityEngine.Rect((float)(10 * mul), (float)(7 * mul), (float)(150 * mul), (float)(20 * mul)), "Level", mainMenu.leftAlignText);
				UnityEngine.GUI.Label(new UnityEngine.Rect((float)(10 * mul), (float)(22 * mul), (float)(150 * mul), (float)(20 * mul)), string.Empty + (mainMenu.curChallengeLevel + 1), mainMenu.leftAlignBigText);
				UnityEngine.GUI.Label(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 115 * mul), (float)(7 * mul), (float)(100 * mul), (float)(20 * mul)), "Life", mainMenu.rightAlignText);
				// The shared style's alignment is changed for one label and set back to UpperLeft
				// right after, so later labels using it keep their layout.
				mainMenu.leftAlignBigText.alignment = UnityEngine.TextAnchor.UpperRight;
				UnityEngine.GUI.Label(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 115 * mul), (float)(22 * mul), (float)(100 * mul), (float)(20 * mul)), string.Empty + livesLeft, mainMenu.leftAlignBigText);
				mainMenu.leftAlignBigText.alignment = UnityEngine.TextAnchor.UpperLeft;
				if (showChallengeTip)
				{
					mainMenu.leftAlignBigText.alignment = UnityEngine.TextAnchor.MiddleCenter;
					UnityEngine.GUI.Label(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH / 2 - 100 * mul), (float)(5 * mul), (float)(200 * mul), (float)(40 * mul)), "Pot the Black coins", mainMenu.leftAlignBigText);
					mainMenu.leftAlignBigText.alignment = UnityEngine.TextAnchor.UpperLeft;
				}
				break;
			case GAME_MODE.TWO_PLAYER_15_BALL:
				twoPlayerGui();
				break;
			case GAME_MODE.SINGLE_PLAYER_TIME_TRIAL:
				singlePlayerTimeTrialGui();
				break;
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect((float)0, (float)(mainMenu.SCREEN_HEIGHT - 100 * mul), (float)(50 * mul), (float)(50 * mul)), string.Empty, guideBtnStyle))
			{
				// Toggling redraws the guide at once instead of waiting for the next frame at
				// rest.
				showGuide = !showGuide;
				if (showGuide)
				{
					ballLineObj.renderer.enabled = true;
				}
				else
				{
					ballLineObj.renderer.enabled = false;
				}
				updateGuide();
			}
			// Strike and power controls exist only while the table is at rest.
			if (ballIsStanding)
			{
				UnityEngine.GUI.enabled = strikerPlaceble;
				if (UnityEngine.GUI.Button(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 49 * mul), (float)(271 * mul), (float)(49 * mul), (float)(49 * mul)), string.Empty, strikeBtn_Style))
				{
					// With the slider at 0.5 this passes 13.25 − 9 = 4.25, giving the striker a
					// speed of 12 × 4.25 = 51.
					hitTheBall(distance - 9f);
				}
				UnityEngine.Color color = UnityEngine.GUI.color;
				color.a = strikerPlaceble ? 1f : 0.5f;
				UnityEngine.GUI.color = color;
				UnityEngine.GUI.DrawTexture(powerMeter1Rect, powerSliderBG);
				// The fill is clipped by a group of height 20 + (height − 40) × powerSliderVal; at
				// 0.5 with mul 1 that shows 20 + 168 × 0.5 = 104 of the 208.
				UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(powerMeter1Rect.x, powerMeter1Rect.y, powerMeter1Rect.width, 20f + (powerMeter1Rect.height - 40f) * powerSliderVal));
				UnityEngine.GUI.Label(new UnityEngine.Rect(0f, 0f, powerMeter1Rect.width, powerMeter1Rect.height), string.Empty, powerSliderFillStyle);
				UnityEngine.GUI.EndGroup();
				// The thumb moves from 7 × mul below the meter top down to 30 × mul above its
				// bottom as the value goes from 0 to 1.
				sliderThumbY = powerMeter1Rect.y + (float)(7 * mul) + (powerMeter1Rect.height - (float)(37 * mul)) * powerSliderVal;
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(powerMeter1Rect.x + (float)(8 * mul), sliderThumbY, powerSliderThumbTex.width, powerSliderThumbTex.height), powerSliderThumbTex);
				if (UnityEngine.Input.GetMouseButtonDown(0))
				{
					// Mouse positions are in screen pixels with y counted from the bottom. The
					// meter rectangle is scaled to screen size, and the mouse y is flipped by
					// subtracting the scaled layout height, which equals Screen.height.
					UnityEngine.Rect rect = new UnityEngine.Rect(powerMeter1Rect.x * ((float)UnityEngine.Screen.width / nativeWidth), powerMeter1Rect.y * ((float)UnityEngine.Screen.height / nativeHeight), powerMeter1Rect.width * ((float)UnityEngine.Screen.width / nativeWidth), powerMeter1Rect.height * ((float)UnityEngine.Screen.height / nativeHeight));
					if (rect.Contains(new UnityEngine.Vector2(UnityEngine.Input.mousePosition.x, UnityEngine.Mathf.Abs(UnityEngine.Input.mousePosition.y - (float)mainMenu.SCREEN_HEIGHT * ((float)UnityEngine.Screen.height / nativeHeight)))))
					{
						settingPowerNow = true;
					}
				}
				if (UnityEngine.Input.GetMouseButtonUp(0))
				{
					settingPowerNow = false;
				}
				if (settingPowerNow)
				{
					// The value is the pointer's distance below the meter top divided by the meter
					// height, clamped to 0–1, so a touch halfway down gives 0.5.
					powerSliderVal = (UnityEngine.Mathf.Abs(UnityEngine.Input.mousePosition.y - (float)mainMenu.SCREEN_HEIGHT * ((float)UnityEngine.Screen.height / nativeHeight)) - powerMeter1Rect.y * ((float)UnityEngine.Screen.height / nativeHeight)) / (powerMeter1Rect.height * ((float)UnityEngine.Screen.height / nativeHeight));
					if (powerSliderVal < 0f)
					{
						powerSliderVal = 0f;
					}
					else if (powerSliderVal > 1f)
					{
						powerSliderVal = 1f;
					}
					UnityEngine.GUI.Box(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH / 2 - 35 * mul), (float)(110 * mul), (float)(70 * mul), (float)(50 * mul)), string.Empty, mainMenu.roundRectBoxStyle);
					mainMenu.leftAlignBigText.alignment = UnityEngine.TextAnchor.MiddleCenter;
					UnityEngine.GUI.Label(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH / 2 - 35 * mul), (float)(110 * mul), (float)(70 * mul), (float)(50 * mul)), UnityScript.Lang.UnityBuiltins.parseInt(100f * powerSliderVal) + "%", mainMenu.leftAlignBigText);
					mainMenu.leftAlignBigText.alignment = UnityEngine.TextAnchor.UpperLeft;
				}
				// Recomputed on every GUI call while at rest, so the strike button always uses the
				// slider's current value.
				distance = MIN_STRIKE_POWER + (MAX_STRIKE_POWER - MIN_STRIKE_POWER) * powerSliderVal;
				UnityEngine.Color color3 = UnityEngine.GUI.color;
				color3.a = 0.7f;
				UnityEngine.GUI.color = color3;
				UnityEngine.GUI.Label(new UnityEngine.Rect(powerMeter1Rect.x - 4f * (float)mul, powerMeter1Rect.y - (float)(7 * mul), powerMeter1Rect.width, 20f * (float)mul), string.Empty + UnityScript.Lang.UnityBuiltins.parseInt(100f * powerSliderVal), mainMenu.middleAlignTextStyleSmall);
				UnityEngine.Color color5 = UnityEngine.GUI.color;
				color5.a = 1f;
				UnityEngine.GUI.color = color5;
				// Re-enables GUI controls after the strike button, which was drawn disabled when
				// strikerPlaceble is false.
				UnityEngine.GUI.enabled = true;
			}
		}
	}

	/// <summary>
	/// Moves the guide to the striker, turns it to x = 270 with the cue's yaw, and sets its y scale
	/// to twice the distance to the first hit on ballLineLayerMask. With no hit within 100 units
	/// the previous length stays.
	/// </summary>
	public virtual void updateGuide()
	{
		UnityEngine.Vector3 position = ballLineObjTransform.position;
		position.x = thisTransform.position.x;
		ballLineObjTransform.position = position;
		UnityEngine.Vector3 position2 = ballLineObjTransform.position;
		position2.z = thisTransform.position.z;
		ballLineObjTransform.position = position2;
		ballLineObjTransform.rotation = UnityEngine.Quaternion.Euler(270f, cueObjTransform.rotation.eulerAngles.y, 0f);
		if (UnityEngine.Physics.Raycast(thisTransform.position, cueObjTransform.forward, out lineHit, 100f, ballLineLayerMask.value))
		{
			UnityEngine.Vector3 localScale = ballLineObjTransform.localScale;
			localScale.y = lineHit.distance * 2f;
			ballLineObjTransform.localScale = localScale;
		}
	}

	/// <summary>
	/// Sets x and z of each coin from the level's rows, keeps its y, and makes it visible.
	/// raycastCol.disableCol stays set until 0.3 seconds after placement.
	/// </summary>
	public virtual System.Collections.IEnumerator placeBallsChallenge()
	{
		raycastCol.disableCol = true;
		for (i = 0; i < chall_ballPosArr[mainMenu.curChallengeLevel].Length; i++)
		{
			UnityEngine.Vector3 position = ballsArray[9 + i].transform.position;
			position.x = chall_ballPosArr[mainMenu.curChallengeLevel][i].x;
			ballsArray[9 + i].transform.position = position;
			UnityEngine.Vector3 position2 = ballsArray[9 + i].transform.position;
			position2.z = chall_ballPosArr[mainMenu.curChallengeLevel][i].y;
			ballsArray[9 + i].transform.position = position2;
			ballsArray[9 + i].renderer.enabled = true;
		}
		// Level 0 places no white coins, so its row in challEnemy_ballPosArr is never read.
		if (mainMenu.curChallengeLevel > 0)
		{
			for (i = 0; i < challEnemy_ballPosArr[mainMenu.curChallengeLevel].Length; i++)
			{
				UnityEngine.Vector3 position3 = ballsArray[i].transform.position;
				position3.x = challEnemy_ballPosArr[mainMenu.curChallengeLevel][i].x;
				ballsArray[i].transform.position = position3;
				UnityEngine.Vector3 position4 = ballsArray[i].transform.position;
				position4.z = challEnemy_ballPosArr[mainMenu.curChallengeLevel][i].y;
				ballsArray[i].transform.position = position4;
				ballsArray[i].renderer.enabled = true;
			}
		}
		// WaitForSeconds runs on scaled time, so a pause stretches this wait.
		yield return new UnityEngine.WaitForSeconds(0.3f);
		raycastCol.disableCol = false;
	}

	public virtual void singlePlayerTimeTrialGui()
	{
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((float)(150 * mul), (float)(11 * mul), 171f * (float)mul, 26f * (float)mul), btbPlace);
		UnityEngine.GUI.Label(new UnityEngine.Rect((float)(10 * mul), (float)(7 * mul), (float)(150 * mul), (float)(20 * mul)), "Score", mainMenu.leftAlignText);
		UnityEngine.GUI.Label(new UnityEngine.Rect((float)(10 * mul), (float)(22 * mul), (float)(200 * mul), (float)(20 * mul)), string.Empty + score, mainMenu.leftAlignBigText);
		// Seconds left are the budget minus time since level load. That clock is scaled time, so a
		// pause stops the countdown.
		secondsLeft = UnityScript.Lang.UnityBuiltins.parseInt((float)timeTrialTime - UnityEngine.Time.timeSinceLevelLoad);
		if (secondsLeft > 0)
		{
			curTime = convertTime(secondsLeft);
		}
		else
		{
			curTime = "00:00";
			gameOver = true;
			submitHighscore();
			saveTotalGamesPlayed();
		}
		UnityEngine.GUI.Label(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 60 * mul), (float)(7 * mul), (float)(150 * mul), (float)(20 * mul)), "Time ", mainMenu.leftAlignText);
		if (secondsLeft < 10)
		{
			// The shared style turns red under 10 seconds and is reset to white right after the
			// label.
			mainMenu.leftAlignBigText.normal.textColor = new UnityEngine.Color(1f, 0.1f, 0f, 1f);
		}
		UnityEngine.GUI.Label(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 60 * mul), (float)(22 * mul), (float)(150 * mul), (float)(20 * mul)), string.Empty + curTime, mainMenu.leftAlignBigText);
		mainMenu.leftAlignBigText.normal.textColor = UnityEngine.Color.white;
		UnityEngine.GUI.Label(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 140 * mul), (float)(7 * mul), (float)(150 * mul), (float)(20 * mul)), "Multiplier ", mainMenu.leftAlignText);
		// Adding 0.5 before truncation rounds to the nearest tenth: a multiplier of 1.26 becomes
		// 13.1, then 13, and is shown as "1.3x".
		int multiplierTenths = UnityScript.Lang.UnityBuiltins.parseInt(timeTrialScoreMultiplier * 10f + 0.5f);
		UnityEngine.GUI.Label(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 140 * mul), (float)(22 * mul), (float)(150 * mul), (float)(20 * mul)), string.Empty + multiplierTenths / 10f + "x", mainMenu.leftAlignBigText);
		if (backToBackPots <= 0)
		{
			return;
		}
		// Draws one icon per streak pot, with at most six because the array has six slots.
		for (i = 0; i < backToBackPots && i < btbBallsPottedArray.Length; i++)
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((float)((152 + i * 29) * mul), (float)(13 * mul), (float)(22 * mul), (float)(22 * mul)), btbBallsTex[btbBallsPottedArray[i] - 1]);
		}
	}

	/// <summary>
	/// Formats whole seconds as zero-padded mm:ss, so 125 gives "02:05" and 600 gives "10:00". The
	/// intermediate values are also kept in fields.
	/// </summary>
	public virtual string convertTime(int curTime)
	{
		totalSeconds = curTime;
		minute = totalSeconds / 60;
		sec = totalSeconds % 60;
		return timeText = string.Empty + ((minute >= 10) ? string.Empty : "0") + minute + ":" + ((sec >= 10) ? string.Empty : "0") + sec;
	}

	public virtual void twoPlayerGui()
	{
		// The side whose turn it is is drawn opaque and the other at 0.4 alpha, and alpha is set
		// back to 1 after each label.
		UnityEngine.Color color = UnityEngine.GUI.color;
		color.a = player1Turn ? 1f : 0.4f;
		UnityEngine.GUI.color = color;
		UnityEngine.GUI.Label(new UnityEngine.Rect((float)(10 * mul), (float)(7 * mul), (float)(150 * mul), (float)(20 * mul)), mainMenu.player1String, mainMenu.leftAlignText);
		UnityEngine.Color color3 = UnityEngine.GUI.color;
		color3.a = 1f;
		UnityEngine.GUI.color = color3;
		UnityEngine.Color color5 = UnityEngine.GUI.color;
		color5.a = player1Turn ? 0.4f : 1f;
		UnityEngine.GUI.color = color5;
		UnityEngine.GUI.Label(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 160 * mul), (float)(7 * mul), (float)(150 * mul), (float)(20 * mul)), mainMenu.player2String, mainMenu.rightAlignText);
		UnityEngine.Color color7 = UnityEngine.GUI.color;
		color7.a = 1f;
		UnityEngine.GUI.color = color7;
		if (whitePotted > 0)
		{
			for (i = 0; i < whitePotted; i++)
			{
				// For white coins (1–9) this is 0; the same formula gives 1 for black coins
				// (10–18).
				ballTexIndex = (whitePottedArray[i] - 1) / 9;
				// A colour's coins are drawn on the side of the player who owns it: left and
				// growing right for player 1, right and growing left for player 2.
				if (player1_isWhite)
				{
					UnityEngine.Color color9 = UnityEngine.GUI.color;
					color9.a = player1Turn ? 1f : 0.4f;
					UnityEngine.GUI.color = color9;
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((float)((40 + i * 17) * mul), (float)(27 * mul), (float)(15 * mul), (float)(15 * mul)), btbBallsTex[ballTexIndex]);
					// The queen icon is drawn one slot after the last coin of the player who
					// counted it.
					if (queenPotted && queenPottedByP1 && i == whitePotted - 1)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((float)((40 + (i + 1) * 17) * mul), (float)(27 * mul), (float)(15 * mul), (float)(15 * mul)), btbBallsTex[2]);
					}
					UnityEngine.Color color11 = UnityEngine.GUI.color;
					color11.a = 1f;
					UnityEngine.GUI.color = color11;
				}
				else
				{
					UnityEngine.Color color13 = UnityEngine.GUI.color;
					color13.a = player1Turn ? 0.4f : 1f;
					UnityEngine.GUI.color = color13;
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 55 * mul - i * 17 * mul), (float)(27 * mul), (float)(15 * mul), (float)(15 * mul)), btbBallsTex[ballTexIndex]);
					if (queenPotted && !queenPottedByP1 && i == whitePotted - 1)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 55 * mul - (i + 1) * 17 * mul), (float)(27 * mul), (float)(15 * mul), (float)(15 * mul)), btbBallsTex[2]);
					}
					UnityEngine.Color color15 = UnityEngine.GUI.color;
					color15.a = 1f;
					UnityEngine.GUI.color = color15;
				}
			}
		}
		if (blackPotted > 0)
		{
			for (i = 0; i < blackPotted; i++)
			{
				ballTexIndex = (blackPottedArray[i] - 1) / 9;
				if (!player1_isWhite)
				{
					UnityEngine.Color color17 = UnityEngine.GUI.color;
					color17.a = player1Turn ? 1f : 0.4f;
					UnityEngine.GUI.color = color17;
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((float)((40 + i * 17) * mul), (float)(27 * mul), (float)(15 * mul), (float)(15 * mul)), btbBallsTex[ballTexIndex]);
					if (queenPotted && queenPottedByP1 && i == blackPotted - 1)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((float)((40 + (i + 1) * 17) * mul), (float)(27 * mul), (float)(15 * mul), (float)(15 * mul)), btbBallsTex[2]);
					}
					UnityEngine.Color color19 = UnityEngine.GUI.color;
					color19.a = 1f;
					UnityEngine.GUI.color = color19;
				}
				else
				{
					UnityEngine.Color color21 = UnityEngine.GUI.color;
					color21.a = player1Turn ? 0.4f : 1f;
					UnityEngine.GUI.color = color21;
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 55 * mul - i * 17 * mul), (float)(27 * mul), (float)(15 * mul), (float)(15 * mul)), btbBallsTex[ballTexIndex]);
					if (queenPotted && !queenPottedByP1 && i == blackPotted - 1)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 55 * mul - (i + 1) * 17 * mul), (float)(27 * mul), (float)(15 * mul), (float)(15 * mul)), btbBallsTex[2]);
					}
					UnityEngine.Color color23 = UnityEngine.GUI.color;
					color23.a = 1f;
					UnityEngine.GUI.color = color23;
				}
			}
		}
		UnityEngine.GUI.Label(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH / 2 - 50 * mul), (float)(17 * mul), (float)(100 * mul), (float)(20 * mul)), player1wins + " : " + player2wins, mainMenu.middleAlignTextStyle);
		// The marker moves 1/14 of the remaining gap per GUI call, so it approaches its target
		// without overshooting.
		cueBallTwoPlayerPos += (cueBallTwoPlayerPosNext - cueBallTwoPlayerPos) / 14f;
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(cueBallTwoPlayerPos, (float)(25 * mul), (float)(18 * mul), (float)(18 * mul)), cueBallTwoPlayerTex);
	}

	public virtual void pauseGui()
	{
		if (pauseMenuGoing)
		{
			// Resume animation: the title and buttons ease off-screen, and the game unpauses once
			// the buttons pass SCREEN_HEIGHT + 50.
			pausedTextYpos += (-60f - pausedTextYpos) / 15f;
			pauseMenuBtnAnimPos += ((float)mainMenu.SCREEN_HEIGHT + 60f - pauseMenuBtnAnimPos) / 12f;
			if (pauseMenuBtnAnimPos > (float)(mainMenu.SCREEN_HEIGHT + 50))
			{
				pauseUnpauseGame();
				pauseMenuGoing = false;
			}
		}
		else
		{
			// Entry animation: the title eases toward 20 and the buttons toward 80, both in layout
			// units times mul.
			pausedTextYpos += (20f - pausedTextYpos) / 15f;
			pauseMenuBtnAnimPos += (80f - pauseMenuBtnAnimPos) / 8f;
		}
		mainMenu.leftAlignBigText.alignment = UnityEngine.TextAnchor.MiddleCenter;
		UnityEngine.GUI.Label(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH / 2 - 100 * mul), pausedTextYpos * (float)mul, (float)(200 * mul), (float)(40 * mul)), "Game Paused", mainMenu.leftAlignBigText);
		mainMenu.leftAlignBigText.alignment = UnityEngine.TextAnchor.UpperLeft;
		// The quit confirmation replaces the buttons while it is open.
		if (showQuitMessage)
		{
			makeQuitWindow(mainMenu.SCREEN_WIDTH / 2 - 200 * mul, mainMenu.SCREEN_HEIGHT / 2 - 75 * mul, 400 * mul, 150 * mul);
			return;
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH / 2 - 125 * mul), pauseMenuBtnAnimPos * (float)mul, (float)(250 * mul), (float)(50 * mul)), "Resume Game", mainMenu.buttonStyle))
		{
			pauseMenuGoing = true;
		}
		// With this offset the second and third buttons sit 50 and 100 below the first.
		int buttonsRaise = 50;
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(mainMenu.SCREEN_WIDTH / 2 - 125 * mul, (pauseMenuBtnAnimPos + 100f - buttonsRaise) * mul, 250 * mul, 50 * mul), "Settings", mainMenu.buttonStyle))
		{
			showSettingsGui = true;
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(mainMenu.SCREEN_WIDTH / 2 - 125 * mul, (pauseMenuBtnAnimPos + 150f - buttonsRaise) * mul, 250 * mul, 50 * mul), "Quit to Main Menu", mainMenu.buttonStyle))
		{
			showQuitMessage = true;
		}
	}

	public virtual void settingsGui()
	{
		UnityEngine.GUI.Label(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 200 * mul >> 1), (float)(15 * mul), (float)(200 * mul), (float)(40 * mul)), "Settings", mainMenu.middleAlignBigText);
		UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(0f, (float)(mainMenu.SCREEN_HEIGHT - 200 * mul >> 1), mainMenu.SCREEN_WIDTH, (float)(200 * mul)));
		UnityEngine.GUI.Box(new UnityEngine.Rect((float)(-50 * mul), (float)0, (float)(mainMenu.SCREEN_WIDTH + 100 * mul), (float)(200 * mul)), string.Empty, mainMenu.windowStyle);
		if (UnityEngine.GUI.Button(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 190 * mul >> 1), (float)(25 * mul), (float)(190 * mul), (float)(45 * mul)), "Sound FX:  " + (mainMenu.soundEnabled ? "ON" : "OFF"), mainMenu.buttonStyle))
		{
			mainMenu.soundEnabled = !mainMenu.soundEnabled;
			UnityEngine.PlayerPrefs.SetInt("soundEnabled", mainMenu.soundEnabled ? 1 : 0);
		}
		// Each press steps musicVol through 0–4 and back to 0. The label shows 25% per step (3
		// gives "75%") and the audio volume is musicVol / 20.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 190 * mul >> 1), (float)(70 * mul), (float)(190 * mul), (float)(45 * mul)), "Music: " + ((mainMenu.musicVol <= 0) ? "OFF" : (mainMenu.musicVol * 25 + "%")), mainMenu.buttonStyle))
		{
			mainMenu.musicVol++;
			if (mainMenu.musicVol > 4)
			{
				mainMenu.musicVol = 0;
			}
			startup.musicObj.audio.volume = mainMenu.musicVol / 20f;
			UnityEngine.PlayerPrefs.SetInt("musicVol", mainMenu.musicVol);
			if (mainMenu.musicVol > 0 && !startup.musicObj.audio.isPlaying)
			{
				startup.musicObj.audio.Play();
			}
		}
		UnityEngine.GUI.Label(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 190 * mul >> 1), (float)(130 * mul), (float)(190 * mul), (float)(30 * mul)), " Amount of Powder on Board:", mainMenu.leftAlignText);
		UnityEngine.Color color = UnityEngine.GUI.color;
		// The built-in slider is drawn invisible to keep its input handling; the textures drawn
		// after it give the look.
		color.a = 0f;
		UnityEngine.GUI.color = color;
		mainMenu.powderAmount = UnityEngine.GUI.HorizontalSlider(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 190 * mul >> 1), (float)(150 * mul), (float)(190 * mul), (float)(35 * mul)), mainMenu.powderAmount, -0.02f, 0.01f);
		UnityEngine.Color color3 = UnityEngine.GUI.color;
		color3.a = 1f;
		UnityEngine.GUI.color = color3;
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 190 * mul >> 1), (float)(150 * mul), (float)(190 * mul), (float)(11 * mul)), mainMenu.sliderBackTex);
		// Thumb x = left + (powder + 0.02) × 100 / 3 × 162 × mul, so the range −0.02 to 0.01 maps
		// to 0 through 162 × mul.
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((float)((mainMenu.SCREEN_WIDTH - 190 * mul >> 1) + (mainMenu.powderAmount + 0.02f) * 100f / 3f * (162 * mul)), (float)(142 * mul), (float)(28 * mul), (float)(28 * mul)), mainMenu.sliderThumbTex);
		UnityEngine.GUI.EndGroup();
		// Restore Default sets powder to 0 without saving it; the value is saved when leaving
		// through Back or Escape. The volume 0.15 matches 3 / 20.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 170 * mul), (float)(mainMenu.SCREEN_HEIGHT - 55 * mul), (float)(160 * mul), (float)(45 * mul)), "Restore Default", mainMenu.buttonStyle))
		{
			mainMenu.powderAmount = 0f;
			mainMenu.soundEnabled = true;
			UnityEngine.PlayerPrefs.SetInt("soundEnabled", mainMenu.soundEnabled ? 1 : 0);
			mainMenu.musicVol = 3;
			startup.musicObj.audio.volume = 0.15f;
			UnityEngine.PlayerPrefs.SetInt("musicVol", mainMenu.musicVol);
			if (mainMenu.musicVol > 0 && !startup.musicObj.audio.isPlaying)
			{
				startup.musicObj.audio.Play();
			}
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect((float)(14 * mul), (float)(mainMenu.SCREEN_HEIGHT - 55 * mul), (float)(90 * mul), (float)(45 * mul)), "Back", mainMenu.buttonStyle))
		{
			showSettingsGui = false;
			UnityEngine.PlayerPrefs.SetFloat("powderAmount", mainMenu.powderAmount);
		}
	}

	public virtual void makeQuitWindow(int x, int y, int width, int height)
	{
		UnityEngine.GUI.Box(new UnityEngine.Rect(x, y, width, height), string.Empty, mainMenu.windowStyle);
		UnityEngine.GUI.Label(new UnityEngine.Rect((float)(x + 50 * mul), (float)(y + 40 * mul), (float)(300 * mul), (float)(30 * mul)), "Are you sure you want to Leave the Game?", mainMenu.middleAlignTextStyle);
		if (UnityEngine.GUI.Button(new UnityEngine.Rect((float)(x + 40 * mul), (float)(y + 80 * mul), (float)(160 * mul), (float)(45 * mul)), "No", mainMenu.buttonStyle))
		{
			showQuitMessage = false;
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect((float)(x + 200 * mul), (float)(y + 80 * mul), (float)(160 * mul), (float)(45 * mul)), "Yes", mainMenu.buttonStyle))
		{
			// Leaving from the pause menu counts as a finished game and saves play time before the
			// main menu loads.
			loading = true;
			cameraObjTransform.parent = null;
			saveTotalGamesPlayed();
			UnityEngine.Application.LoadLevel("mainMenu");
		}
	}

	public virtual void twoPlayerFinishGui()
	{
		UnityEngine.Color color = UnityEngine.GUI.color;
		color.a = 0.7f;
		UnityEngine.GUI.color = color;
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0f, 0f, mainMenu.SCREEN_WIDTH, mainMenu.SCREEN_HEIGHT), startup.blackFill);
		UnityEngine.Color color3 = UnityEngine.GUI.color;
		color3.a = 1f;
		UnityEngine.GUI.color = color3;
		if (_2P_player1won)
		{
			UnityEngine.GUI.Label(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 200 * mul >> 1), (float)(70 * mul), (float)(200 * mul), (float)(40 * mul)), mainMenu.player1String + " is the Winner", mainMenu.middleAlignBigText);
		}
		else
		{
			UnityEngine.GUI.Label(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 200 * mul >> 1), (float)(70 * mul), (float)(200 * mul), (float)(40 * mul)), mainMenu.player2String + " is the Winner", mainMenu.middleAlignBigText);
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH / 2 - 125 * mul), (float)(mainMenu.SCREEN_HEIGHT - 130 * mul), (float)(250 * mul), (float)(50 * mul)), "Play Again", mainMenu.buttonStyle))
		{
			showTwoPlayerFinishGui = false;
			_2P_player1won = false;
			// finishTwoPlayerGame has already cleared the counts and chosen who shoots first, so
			// Play Again only needs to rack the balls again.
			StartCoroutine(replaceAllBalls());
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH / 2 - 125 * mul), (float)(mainMenu.SCREEN_HEIGHT - 80 * mul), (float)(250 * mul), (float)(50 * mul)), "Quit to Main Menu", mainMenu.buttonStyle))
		{
			loading = true;
			cameraObjTransform.parent = null;
			UnityEngine.Application.LoadLevel("mainMenu");
		}
	}

	public virtual void gameOverGui()
	{
		UnityEngine.Color color = UnityEngine.GUI.color;
		color.a = 0.7f;
		UnityEngine.GUI.color = color;
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0f, 0f, mainMenu.SCREEN_WIDTH, mainMenu.SCREEN_HEIGHT), startup.blackFill);
		UnityEngine.Color color3 = UnityEngine.GUI.color;
		color3.a = 1f;
		UnityEngine.GUI.color = color3;
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - gameOverText.width >> 1), (float)(50 * mul), gameOverText.width, gameOverText.height), gameOverText);
		UnityEngine.GUI.Label(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - 200 * mul >> 1), (float)(mainMenu.SCREEN_HEIGHT - 200 * mul), (float)(200 * mul), (float)(40 * mul)), "Your Score\n" + score, mainMenu.middleAlignBigText);
		if (UnityEngine.GUI.Button(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH / 2 - 125 * mul), (float)(mainMenu.SCREEN_HEIGHT - 130 * mul), (float)(250 * mul), (float)(50 * mul)), "Play Again", mainMenu.buttonStyle))
		{
			loading = true;
			cameraObjTransform.parent = null;
			// Reloading the scene starts a fresh game in the same mode.
			UnityEngine.Application.LoadLevel("Level1");
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH / 2 - 125 * mul), (float)(mainMenu.SCREEN_HEIGHT - 80 * mul), (float)(250 * mul), (float)(50 * mul)), "Quit to Main Menu", mainMenu.buttonStyle))
		{
			loading = true;
			cameraObjTransform.parent = null;
			UnityEngine.Application.LoadLevel("mainMenu");
		}
	}

	public virtual void ChallengeWinGui()
	{
		// The texture eases from −50 toward 50. The overlay alpha is 0 while y ≤ 0, then 0.7 × y /
		// 50, so y = 25 gives 0.35.
		challengeComTexYpos += (50f - challengeComTexYpos) / 15f;
		if (challengeComTexYpos > 0f)
		{
			UnityEngine.Color color = UnityEngine.GUI.color;
			color.a = 0.7f * (challengeComTexYpos / 50f);
			UnityEngine.GUI.color = color;
		}
		else
		{
			UnityEngine.Color color3 = UnityEngine.GUI.color;
			color3.a = 0;
			UnityEngine.GUI.color = color3;
		}
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0f, 0f, mainMenu.SCREEN_WIDTH, mainMenu.SCREEN_HEIGHT), startup.blackFill);
		UnityEngine.Color color5 = UnityEngine.GUI.color;
		color5.a = 1f;
		UnityEngine.GUI.color = color5;
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH - challengeComlplete.width >> 1), challengeComTexYpos, challengeComlplete.width, challengeComlplete.height), challengeComlplete);
		// finishChallengeGame has already advanced curChallengeLevel, so reloading the scene
		// starts the next layout.
		if (!lastChallengeLevelWon && UnityEngine.GUI.Button(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH / 2 - 125 * mul), (float)(150 * mul), (float)(250 * mul), (float)(50 * mul)), "Next Level", mainMenu.buttonStyle))
		{
			loading = true;
			cameraObjTransform.parent = null;
			UnityEngine.Application.LoadLevel("Level1");
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect((float)(mainMenu.SCREEN_WIDTH / 2 - 125 * mul), (float)(220 * mul), (float)(250 * mul), (float)(50 * mul)), "Quit to Main Menu", mainMenu.buttonStyle))
		{
			loading = true;
			cameraObjTransform.parent = null;
			UnityEngine.Application.LoadLevel("mainMenu");
		}
	}

	public virtual void alertMessageFunction(string msg)
	{
		// Default alert time is 3 seconds.
		alertMessageFunction(msg, 3f);
	}

	public virtual void alertMessageFunction(string msg, float timeout)
	{
		// Cancelling the earlier hide gives a new message its full timeout.
		CancelInvoke("hideAlert");
		showAlert = true;
		alertText = msg;
		alertsPosTargetY = alertsPosInY;
		Invoke("hideAlert", timeout);
	}

	public virtual void hideAlert()
	{
		alertsPosTargetY = alertsPosOutY;
	}

	/// <summary>
	/// Resets the title and buttons above and below the screen so pauseGui animates them in, hides
	/// any alert, then pauses.
	/// </summary>
	public virtual void pauseGameFunction()
	{
		showAlert = false;
		pauseMenuBtnAnimPos = mainMenu.SCREEN_HEIGHT + 60;
		pausedTextYpos = -60f;
		pauseUnpauseGame();
	}

	/// <summary>
	/// Toggles the pause; timeScale 0 stops physics and scaled timers, while Update and OnGUI still
	/// run.
	/// </summary>
	public virtual void pauseUnpauseGame()
	{
		gamePaused = !gamePaused;
		if (gamePaused)
		{
			UnityEngine.Time.timeScale = 0f;
		}
		else
		{
			UnityEngine.Time.timeScale = 1f;
		}
	}

	public virtual void submitHighscore()
	{
		// Only the time trial keeps a best score, and it is stored only when beaten.
		if (mainMenu.gameMode == GAME_MODE.SINGLE_PLAYER_TIME_TRIAL && score > mainMenu.bestTimeTrialScore)
		{
			mainMenu.bestTimeTrialScore = score;
			UnityEngine.PlayerPrefs.SetInt("bestTimeTrialScore", score);
		}
	}

	public virtual void saveTotalGamesPlayed()
	{
		mainMenu.totalGamesPlayed++;
		UnityEngine.PlayerPrefs.SetInt("totalGamesPlayed", mainMenu.totalGamesPlayed);
		saveTotalTimePlayed();
	}

	public virtual void saveTotalTimePlayed()
	{
		// Adds only the seconds not yet saved: a save at 60 s and another at 100 s add 60 and then
		// 40.
		mainMenu.totalTimePlayed = (int)((float)mainMenu.totalTimePlayed + (UnityEngine.Mathf.Floor(UnityEngine.Time.timeSinceLevelLoad) - (float)totalTimeSavedInCurrentSession));
		totalTimeSavedInCurrentSession = (int)UnityEngine.Mathf.Floor(UnityEngine.Time.timeSinceLevelLoad);
		UnityEngine.PlayerPrefs.SetInt("totalTimePlayed", mainMenu.totalTimePlayed);
	}

	/// <summary>
	/// Puts the striker back on the shooter's baseline at x = strikerPos, with collisions against
	/// coins off until the next strike. The camera is detached for one frame while the striker
	/// jumps, then reattached.
	/// </summary>
	public virtual System.Collections.IEnumerator resetStriker()
	{
		if (mainMenu.gameMode == GAME_MODE.TWO_PLAYER_15_BALL)
		{
			raycastCol.disableCol = true;
			disableCollisions(true);
			cameraObjTransform.parent = null;
			// Player 1 shoots from z = −9.5 with yaw 0, and player 2 from z = 9.5 with yaw 180.
			if (player1Turn)
			{
				UnityEngine.Vector3 position = thisTransform.position;
				position.z = -9.5f;
				thisTransform.position = position;
				cueX = 0f;
			}
			else
			{
				UnityEngine.Vector3 position2 = thisTransform.position;
				position2.z = 9.5f;
				thisTransform.position = position2;
				cueX = 180f;
			}
			UnityEngine.Vector3 position3 = thisTransform.position;
			position3.x = strikerPos;
			thisTransform.position = position3;
			yield return null;
			cameraObjTransform.parent = cameraParentObjTransform;
			yield break;
		}
		raycastCol.disableCol = true;
		disableCollisions(true);
		UnityEngine.Vector3 position4 = thisTransform.position;
		position4.z = -9.5f;
		thisTransform.position = position4;
		UnityEngine.Vector3 position5 = thisTransform.position;
		position5.x = strikerPos;
		thisTransform.position = position5;
		cameraObjTransform.parent = null;
		cueX = 0f;
		yield return null;
		cameraObjTransform.parent = cameraParentObjTransform;
	}

	/// <summary>
	/// Applies the same ignore setting between this collider and all 19 balls.
	/// </summary>
	public virtual void disableCollisions(bool ignore)
	{
		for (i = 0; i < 19; i++)
		{
			UnityEngine.Physics.IgnoreCollision(ballsArray[i].collider, base.collider, ignore);
		}
	}

	/// <summary>
	/// Launch speed is 12 × distanceMultiple along the cue (0.5 to 8 gives 6 to 96). Collisions
	/// come back on and the per-shot flags are cleared before the shot's pots arrive.
	/// </summary>
	public virtual void hitTheBall(float distanceMultiple)
	{
		raycastCol.disableCol = false;
		disableCollisions(false);
		strikeCount++;
		thisRigidbody.velocity = cueObjTransform.forward * 12f * distanceMultiple;
		if (mainMenu.soundEnabled)
		{
			base.audio.PlayOneShot(cueballHitSound);
		}
		ballPottedInThisTurn = false;
		foulInThisTurn = false;
		showChallengeTip = false;
	}

	/// <summary>
	/// Handles the striker entering a pocket trigger: it is parked at (0, 3.5, 0) with no velocity,
	/// and the mode's foul rule is applied. resetStriker places it again once the table is still.
	/// </summary>
	public virtual void OnTriggerEnter(UnityEngine.Collider collision)
	{
		if (gameOver || !(collision.collider.name == "holesTrigger"))
		{
			return;
		}
		raycastCol.disableCol = true;
		thisTransform.position = new UnityEngine.Vector3(0f, 3.5f, 0f);
		thisRigidbody.velocity = UnityEngine.Vector3.zero;
		switch (mainMenu.gameMode)
		{
		case GAME_MODE.SINGLE_PLAYER_CHALLENGE:
			// No life is lost after the level has already been won.
			if (!showChallengeWin)
			{
				livesLeft--;
				alertMessageFunction("FOUL\n1 Life Lost");
				if (livesLeft < 1)
				{
					gameOver = true;
					submitHighscore();
					saveTotalGamesPlayed();
				}
			}
			break;
		// The shooter's last own coin goes back to the queen's start spot, and the turn passes at
		// once; foulInThisTurn stops Update from switching again.
		case GAME_MODE.TWO_PLAYER_15_BALL:
			foulInThisTurn = true;
			if (player1Turn)
			{
				if (player1_isWhite)
				{
					if (whitePotted > 0)
					{
						ballsArray[whitePottedArray[whitePotted - 1] - 1].rigidbody.velocity = UnityEngine.Vector3.zero;
						ballsArray[whitePottedArray[whitePotted - 1] - 1].transform.position = ballPositions[18];
						ballsArray[whitePottedArray[whitePotted - 1] - 1].renderer.enabled = true;
						whitePotted--;
					}
				}
				else if (blackPotted > 0)
				{
					ballsArray[blackPottedArray[blackPotted - 1] - 1].rigidbody.velocity = UnityEngine.Vector3.zero;
					ballsArray[blackPottedArray[blackPotted - 1] - 1].transform.position = ballPositions[18];
					ballsArray[blackPottedArray[blackPotted - 1] - 1].renderer.enabled = true;
					blackPotted--;
				}
				alertMessageFunction("FOUL\nStriker Pocketed");
			}
			else
			{
				if (!player1_isWhite)
				{
					if (whitePotted > 0)
					{
						ballsArray[whitePottedArray[whitePotted - 1] - 1].rigidbody.velocity = UnityEngine.Vector3.zero;
						ballsArray[whitePottedArray[whitePotted - 1] - 1].transform.position = ballPositions[18];
						ballsArray[whitePottedArray[whitePotted - 1] - 1].renderer.enabled = true;
						whitePotted--;
					}
				}
				else if (blackPotted > 0)
				{
					ballsArray[blackPottedArray[blackPotted - 1] - 1].rigidbody.velocity = UnityEngine.Vector3.zero;
					ballsArray[blackPottedArray[blackPotted - 1] - 1].transform.position = ballPositions[18];
					ballsArray[blackPottedArray[blackPotted - 1] - 1].renderer.enabled = true;
					blackPotted--;
				}
				alertMessageFunction("FOUL\nStriker Pocketed");
			}
			player1Turn = !player1Turn;
			if (player1Turn)
			{
				cueBallTwoPlayerPosNext = 10 * mainMenu.mul;
			}
			else
			{
				cueBallTwoPlayerPosNext = mainMenu.SCREEN_WIDTH - 28 * mainMenu.mul;
			}
			break;
		case GAME_MODE.SINGLE_PLAYER_TIME_TRIAL:
			// The penalty costs 10 seconds, ends the streak and lowers the multiplier by 0.5,
			// floored at 1.
			timeTrialTime -= 10;
			backToBackPots = 0;
			timeTrialScoreMultiplier -= 0.5f;
			if (timeTrialScoreMultiplier < 1f)
			{
				timeTrialScoreMultiplier = 1f;
			}
			break;
		}
		if (mainMenu.soundEnabled)
		{
			base.audio.PlayOneShot(ballPocketSound);
		}
		raycastCol.disableCol = false;
	}

	/// <summary>
	/// Takes the number in the pocketed ball's object name (1–19). The ball is hidden rather than
	/// removed, so the rest check skips it and a re-rack can show it again.
	/// </summary>
	public virtual void holesTriggerOnEnter(int ballName)
	{
		ballsArray[ballName - 1].renderer.enabled = false;
		pottedBalls++;
		mainMenu.totalBallsPocketed++;
		UnityEngine.PlayerPrefs.SetInt("totalBallsPocketed", mainMenu.totalBallsPocketed);
		switch (mainMenu.gameMode)
		{
		case GAME_MODE.SINGLE_PLAYER_CHALLENGE:
			// Potting a white coin loses the level. The level is won when the count of potted
			// balls equals the row length of black coins.
			if (ballName > 9)
			{
				if (chall_ballPosArr[mainMenu.curChallengeLevel].Length == pottedBalls && !gameOver)
				{
					finishChallengeGame(true);
				}
			}
			else if (!showChallengeWin)
			{
				finishChallengeGame(false);
			}
			break;
		case GAME_MODE.TWO_PLAYER_15_BALL:
			// An own-colour pot earns another shot and also covers a queen that is waiting.
			// Opponent coins are counted below but do not set ballPottedInThisTurn.
			if (player1Turn)
			{
				if (player1_isWhite && ballName < 10)
				{
					if (!queenPotted && queenPottedInThisTurn)
					{
						queenPotted = true;
						queenPottedByP1 = true;
					}
					ballPottedInThisTurn = true;
				}
				else if (!player1_isWhite && ballName > 9 && ballName < 19)
				{
					if (!queenPotted && queenPottedInThisTurn)
					{
						queenPotted = true;
						queenPottedByP1 = true;
					}
					ballPottedInThisTurn = true;
				}
			}
			else if (!player1_isWhite && ballName < 10)
			{
				if (!queenPotted && queenPottedInThisTurn)
				{
					queenPotted = true;
				}
				ballPottedInThisTurn = true;
			}
			else if (player1_isWhite && ballName > 9 && ballName < 19)
			{
				if (!queenPotted && queenPottedInThisTurn)
				{
					queenPotted = true;
				}
				ballPottedInThisTurn = true;
			}
			// Coins are recorded by colour whoever potted them, which is what the HUD and the
			// finish check read.
			if (ballName < 10)
			{
				whitePotted++;
				whitePottedArray[whitePotted - 1] = ballName;
			}
			else if (ballName < 19)
			{
				blackPotted++;
				blackPottedArray[blackPotted - 1] = ballName;
			}
			else if (!queenPotted)
			{
				if (ballPottedInThisTurn)
				{
					queenPotted = true;
					if (player1Turn)
					{
						queenPottedByP1 = true;
					}
				}
				else
				{
					queenPottedInThisTurn = true;
				}
				ballPottedInThisTurn = true;
			}
			// Nine of one colour ends the game.
			if (whitePotted > 8 || blackPotted > 8)
			{
				finishTwoPlayerGame();
			}
			break;
		case GAME_MODE.SINGLE_PLAYER_TIME_TRIAL:
			// Each pot scores 250 × multiplier, truncated, so 1.5 gives 375.
			score = (int)((float)score + 250f * timeTrialScoreMultiplier);
			timeTrialTime += 10;
			backToBackPots++;
			// After six pots in a streak, more pots still score and add time but get no icon.
			if (backToBackPots > btbBallsPottedArray.Length)
			{
				break;
			}
			if (ballName < 10)
			{
				btbBallsPottedArray[backToBackPots - 1] = 1;
			}
			else if (ballName < 19)
			{
				btbBallsPottedArray[backToBackPots - 1] = 2;
			}
			else
			{
				btbBallsPottedArray[backToBackPots - 1] = 3;
			}
			break;
		}
		// In the other modes any pot earns another shot.
		if (mainMenu.gameMode != GAME_MODE.TWO_PLAYER_15_BALL)
		{
			ballPottedInThisTurn = true;
		}
		if (mainMenu.soundEnabled)
		{
			base.audio.PlayOneShot(ballPocketSound);
		}
		// With all 19 balls potted the count restarts, and only the time trial racks the balls
		// again.
		if (pottedBalls == 19)
		{
			pottedBalls = 0;
			ballsArray[ballName - 1].rigidbody.velocity = UnityEngine.Vector3.zero;
			if (mainMenu.gameMode == GAME_MODE.SINGLE_PLAYER_TIME_TRIAL)
			{
				StartCoroutine(replaceAllBalls());
			}
		}
	}

	/// <summary>
	/// Racks all 19 balls by name at their Start positions, parks the striker, and clears
	/// raycastCol.disableCol after 0.3 seconds. Outside the time trial this counts a finished game.
	/// </summary>
	public virtual System.Collections.IEnumerator replaceAllBalls()
	{
		pottedBalls = 0;
		raycastCol.disableCol = true;
		thisTransform.position = new UnityEngine.Vector3(0f, 3.5f, 0f);
		thisRigidbody.velocity = UnityEngine.Vector3.zero;
		for (i = 1; i < 20; i++)
		{
			UnityEngine.GameObject gameObject = UnityEngine.GameObject.Find(string.Empty + i);
			gameObject.rigidbody.position = ballPositions[i - 1];
			gameObject.renderer.enabled = true;
			gameObject.rigidbody.velocity = UnityEngine.Vector3.zero;
		}
		yield return new UnityEngine.WaitForSeconds(0.3f);
		raycastCol.disableCol = false;
		if (mainMenu.gameMode != GAME_MODE.SINGLE_PLAYER_TIME_TRIAL)
		{
			saveTotalGamesPlayed();
		}
	}

	/// <summary>
	/// Decides the winner from the completed colour and the queen. With white completed and the
	/// queen counted, white's owner wins; without the queen, black's owner wins, and likewise for
	/// black. The winner takes white and the first shot, and all per-game counts are cleared.
	/// </summary>
	public virtual void finishTwoPlayerGame()
	{
		_2P_player1won = false;
		if (whitePotted > 8)
		{
			if (queenPotted)
			{
				if (player1_isWhite)
				{
					player1wins++;
					_2P_player1won = true;
					player1Turn = true;
					player1_isWhite = true;
				}
				else
				{
					player2wins++;
					player1Turn = false;
					player1_isWhite = false;
				}
			}
			else if (!player1_isWhite)
			{
				player1wins++;
				_2P_player1won = true;
				player1Turn = true;
				player1_isWhite = true;
			}
			else
			{
				player2wins++;
				player1Turn = false;
				player1_isWhite = false;
			}
		}
		else if (blackPotted > 8)
		{
			if (queenPotted)
			{
				if (!player1_isWhite)
				{
					player1wins++;
					_2P_player1won = true;
					player1Turn = true;
					player1_isWhite = true;
				}
				else
				{
					player2wins++;
					player1Turn = false;
					player1_isWhite = false;
				}
			}
			else if (player1_isWhite)
			{
				player1wins++;
				_2P_player1won = true;
				player1Turn = true;
				player1_isWhite = true;
			}
			else
			{
				player2wins++;
				player1Turn = false;
				player1_isWhite = false;
			}
		}
		if (player1Turn)
		{
			cueBallTwoPlayerPosNext = 10 * mainMenu.mul;
		}
		else
		{
			cueBallTwoPlayerPosNext = mainMenu.SCREEN_WIDTH - 28 * mainMenu.mul;
		}
		foulInThisTurn = false;
		whitePotted = 0;
		blackPotted = 0;
		queenPottedInThisTurn = false;
		queenPotted = false;
		queenPottedByP1 = false;
		whitePottedArray = new int[10];
		blackPottedArray = new int[10];
		showTwoPlayerFinishGui = true;
	}

	public virtual void finishChallengeGame(bool won)
	{
		// The level index moves forward but is capped at the last level, and the saved level only
		// ever rises.
		if (won)
		{
			showChallengeWin = true;
			mainMenu.curChallengeLevel++;
			if (mainMenu.curChallengeLevel > mainMenu.challengeLevelCount - 1)
			{
				mainMenu.curChallengeLevel = mainMenu.challengeLevelCount - 1;
				lastChallengeLevelWon = true;
			}
			if (mainMenu.curChallengeLevel > UnityEngine.PlayerPrefs.GetInt("curChallengeLevel"))
			{
				UnityEngine.PlayerPrefs.SetInt("curChallengeLevel", mainMenu.curChallengeLevel);
			}
		}
		else
		{
			gameOver = true;
		}
	}

	/// <summary>
	/// When the app resumes (paused is false), the in-game pause menu opens unless the game is
	/// already paused or over.
	/// </summary>
	public virtual void OnApplicationPause(bool paused)
	{
		if (!paused && !gamePaused && !gameOver)
		{
			pauseGameFunction();
		}
	}
}
