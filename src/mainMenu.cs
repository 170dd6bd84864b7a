/*
 * Runs the main menu scene of a carrom game. Start loads settings, progress and statistics from
 * PlayerPrefs, builds the shared GUI styles and textures, places the camera rig and starts the
 * music. Update animates the camera and handles the back key, and OnGUI draws the screen that
 * curScreen selects. Screens change only by setting curScreen and nextGameNamePos, and the title
 * texture eases toward that target every frame. Choices, names, progress and statistics sit in
 * public static fields so they outlive Application.LoadLevel, and most changes are also written to
 * PlayerPrefs. A modal message window, raised by setting showMessageWindow, replaces every screen
 * and can call a method by name through Invoke.
 */
using System;
using UnityEngine;
[Serializable]
public class mainMenu : MonoBehaviour
{
    /// <summary>
    /// Layout height in native GUI units. The constructor reads it, so it must be set before this
    /// component is created.
    /// </summary>
    [NonSerialized]
    public static int SCREEN_HEIGHT;
    /// <summary>
    /// Layout width in native GUI units. Start divides the real Screen.width by it to build
    /// guiMatrix.
    /// </summary>
    [NonSerialized]
    public static int SCREEN_WIDTH;
    /// <summary>
    /// Decides which board texture changeTebleTexture puts on the table.
    /// </summary>
    [NonSerialized]
    public static bool retinaDisplay;
    /// <summary>
    /// Put in front of most Resources.Load paths, so one set of asset names can point at different
    /// folders. roundRectBox, textField and the scrollbar textures are loaded without it.
    /// </summary>
    [NonSerialized]
    public static string resourcePrefix;
    /// <summary>
    /// Integer factor applied to every pixel size and offset in the layout. With a value of 2, a
    /// 160-unit button becomes 320 units wide.
    /// </summary>
    [NonSerialized]
    public static int mul;
    /// <summary>
    /// While true, OnGUI draws only the "Processing..." label and the rotating spinner, then
    /// returns before any screen or message window.
    /// </summary>
    private bool showPurchaseSpinner;
    private Texture2D spinnerRoundTex;
    /// <summary>
    /// Absolute angle for RotateAroundPivot. It grows by 180 degrees per second while the spinner
    /// shows.
    /// </summary>
    private float spinnerRotAngle;
    private Rect spinnerRect;
    /// <summary>
    /// Counter shared by several GUI loops. Each loop resets it, so no value carries from one loop
    /// to the next.
    /// </summary>
    private int i;
    /// <summary>
    /// Native layout size, captured at construction from SCREEN_WIDTH and SCREEN_HEIGHT and used as
    /// the divisor for guiMatrix.
    /// </summary>
    private float nativeWidth;
    private float nativeHeight;
    /// <summary>
    /// Scale from native layout units to real pixels. It is applied at the start of every OnGUI
    /// call.
    /// </summary>
    private Matrix4x4 guiMatrix;
    /// <summary>
    /// Set just before Application.LoadLevel. From then on OnGUI draws only "Loading...", so no
    /// other button can fire during the load.
    /// </summary>
    private bool isLoading;
    private CUR_SCREEN curScreen;
    /// <summary>
    /// Page-change request for level select. The arrow buttons and horizontal swipes in
    /// handleTouchEvents set it, and challengeLevelsGui consumes it and resets it to NONE.
    /// </summary>
    private DRAG dragDirection;
    private Transform cameraObjTransform;
    private Transform cameraParentObjTransform;
    /// <summary>
    /// SmoothDamp velocity state for the camera fly-in. It must persist between frames for the
    /// easing to be smooth.
    /// </summary>
    private Vector3 camAnimPosVel;
    private Vector3 camAnimRotVel;
    /// <summary>
    /// Phase in radians of the idle camera sway. Update advances it by 0.18 per second.
    /// </summary>
    private float cameraAnimSpeed;
    /// <summary>
    /// Music level from 0 to 4. Volume is musicVol / 4, so 3 gives 0.75 and 0 mutes.
    /// </summary>
    [NonSerialized]
    public static int musicVol;
    /// <summary>
    /// Board powder amount. The settings slider keeps it between -0.02 and 0.01, and it is saved
    /// only when leaving the settings screen.
    /// </summary>
    [NonSerialized]
    public static float powderAmount;
    private iPhoneKeyboard keyboard;
    /// <summary>
    /// Marks which name the open keyboard's text is copied into each frame. At most one of the two
    /// flags is true.
    /// </summary>
    private bool setPlayer1name;
    private bool setPlayer2name;
    private Texture2D gameNameTex;
    /// <summary>
    /// Title X that puts the texture fully off the left edge: its width plus 30 units to the left.
    /// </summary>
    private float gameNameOutPos;
    private float gameNameInPos;
    /// <summary>
    /// Current eased X of the title. It follows nextGameNamePos with a 0.4 second SmoothDamp.
    /// </summary>
    private float gameNamePos;
    /// <summary>
    /// Target X for the title. Screens set it to gameNameInPos to show the title and gameNameOutPos
    /// to hide it.
    /// </summary>
    private float nextGameNamePos;
    private float gameNameVel;
    /// <summary>
    /// Back button rectangles, in native units scaled by mul. They are set in Start.
    /// </summary>
    private Rect backBtnRect;
    private Rect backButtonSmallRect;
    /// <summary>
    /// Main menu column: buttons are BUTTON_W by BUTTON_H, placed 190 units from the right edge,
    /// start at BUTTON_Y_START and are spaced BUTTON_Y_DISP apart.
    /// </summary>
    private int BUTTON_W;
    private int BUTTON_H;
    private int BUTTON_X;
    private int BUTTON_Y_DISP;
    private int BUTTON_Y_START;
    /// <summary>
    /// Slide-in factor for the menu buttons. It starts at 1, which pushes them off-screen, and
    /// eases toward btnAnimTarget; at its default of 0 the buttons land in their final place.
    /// </summary>
    private float btnAnimValue;
    private float btnAnimVel;
    private float btnAnimTarget;
    private Font font_01;
    private Font font_02;
    private Font font_03;
    private Font font_04;
    /// <summary>
    /// Shared styles are static and built only while null. They are created on the first Start and
    /// survive later loads of this scene.
    /// </summary>
    [NonSerialized]
    public static GUIStyle buttonStyle;
    [NonSerialized]
    public static GUIStyle windowStyle;
    [NonSerialized]
    public static GUIStyle roundRectBoxStyle;
    private GUIStyle textFieldStyle;
    [NonSerialized]
    public static GUIStyle middleAlignTextStyle;
    [NonSerialized]
    public static GUIStyle middleAlignTextStyleSmall;
    [NonSerialized]
    public static GUIStyle leftAlignText;
    [NonSerialized]
    public static GUIStyle rightAlignText;
    [NonSerialized]
    public static GUIStyle leftAlignBigText;
    [NonSerialized]
    public static GUIStyle middleAlignBigText;
    private GUIStyle backBtnStyle;
    private GUIStyle gmgBtnStyle;
    private GUIStyle infoBtnStyle;
    /// <summary>
    /// The locked and unlocked level buttons use the same two images in swapped normal and active
    /// states.
    /// </summary>
    private GUIStyle challengeBtnLockedStyle;
    private GUIStyle challengeBtnStyle;
    private GUIStyle rightArrowBtn;
    private GUIStyle leftArrowBtn;
    private GUIStyle facebookBtnStyle;
    private GUIStyle twitterBtnStyle;
    private GUIStyle gameCenterBtnStyle;
    private GUIStyle statsBtnStyle;
    /// <summary>
    /// Highest unlocked level index, counted from zero. Levels with a larger index draw locked;
    /// picking a level also writes its index here just before the game loads.
    /// </summary>
    [NonSerialized]
    public static int curChallengeLevel;
    /// <summary>
    /// Number of 15-level pages, computed once in the constructor by integer division. 30 levels
    /// give 2 pages.
    /// </summary>
    private int levelSelScreenCount;
    private int curChallengeScreen;
    /// <summary>
    /// Eased toward -curChallengeScreen and multiplied by the screen width, so every page slides
    /// together. At -1 the second page sits where the first was.
    /// </summary>
    private float challengeGuiPos;
    private float challengeGuiVel;
    private Texture2D bottomDot_n;
    private Texture2D bottomDot_a;
    private Texture2D lockImg;
    /// <summary>
    /// Slider images drawn over the invisible built-in slider on the settings screen. They are
    /// loaded once and kept static.
    /// </summary>
    [NonSerialized]
    public static Texture2D sliderBackTex;
    [NonSerialized]
    public static Texture2D sliderThumbTex;
    [NonSerialized]
    public static GUIStyle instText;
    private Texture2D scrollbarBack;
    private Texture2D scrollbarFront;
    /// <summary>
    /// Fixed height assumed for the rules text. The scroll limit is this minus the visible height,
    /// 800 - 240 = 560 at mul 1.
    /// </summary>
    private int instructionsTextHeight;
    /// <summary>
    /// Only y is used: how far the rules text is scrolled. While dragging it can go below 0 or past
    /// the limit, and it eases back after release.
    /// </summary>
    private Vector2 instructionsScrollVec;
    /// <summary>
    /// Scroll change per call in screen pixels. It comes from drag motion while pressed and decays
    /// after release to give momentum.
    /// </summary>
    private float instructionsScrollVal;
    private Vector2 instScrollArea;
    private string instructionsTextString;
    /// <summary>
    /// Pointer positions from Input.mousePosition. The prev values are the reference points for
    /// drag deltas, and they move forward as deltas are used.
    /// </summary>
    private int curY;
    private int prevY;
    private int curX;
    private int prevX;
    /// <summary>
    /// Which momentum direction is decaying after release. Both flags are cleared whenever the
    /// pointer is down.
    /// </summary>
    private bool helpTopEase;
    private bool helpBottomEase;
    private float helpEaseVel;
    /// <summary>
    /// Multiplied by 50 × mul and added to the Y of the three small left-hand buttons. At 1 they
    /// sit 50 units lower.
    /// </summary>
    private float gcBtnPos;
    private float gcBtnTargetPos;
    private float gcBtnVel;
    /// <summary>
    /// Lifetime statistics loaded from PlayerPrefs. formatTime reads totalTimePlayed as seconds.
    /// </summary>
    [NonSerialized]
    public static int totalBallsPocketed;
    [NonSerialized]
    public static int totalTimePlayed;
    [NonSerialized]
    public static int totalGamesPlayed;
    [NonSerialized]
    public static int bestTimeTrialScore;
    /// <summary>
    /// While true, OnGUI draws only the message window, so the screen under it gets no input.
    /// </summary>
    private bool showMessageWindow;
    private string messageConfirmTextString;
    /// <summary>
    /// Name of the method that Invoke calls when the second button of the window is pressed. It
    /// must name a method on this component.
    /// </summary>
    private string messageConfirmFunctionToCall_1;
    /// <summary>
    /// OK shows one full-width OK button. YES_NO shows Cancel and Yes, and any other type shows
    /// Cancel and "Unlock NOW".
    /// </summary>
    private MSG_TYPE messageBoxType;
    /// <summary>
    /// Shown at the top of the about text. It also forms part of the PlayerPrefs key that records a
    /// rating, so a different string makes askForRating ask again.
    /// </summary>
    private string version;
    private string aboutTextString;
    /// <summary>
    /// Runs when Unity creates the component, before Start. Every field built here from
    /// SCREEN_WIDTH, SCREEN_HEIGHT and mul uses the values those statics held at that moment.
    /// </summary>
    public mainMenu()
    {
        // Centres a 50-unit square horizontally, 100 units above the bottom. The shift halves the
        // leftover width: with a width of 480 and mul 1, (480 - 50) >> 1 = 215.
        spinnerRect = new Rect(SCREEN_WIDTH - 50 * mul >> 1, SCREEN_HEIGHT - 100 * mul, 50 * mul, 50 * mul);
        nativeWidth = SCREEN_WIDTH;
        nativeHeight = SCREEN_HEIGHT;
        curScreen = CUR_SCREEN.MAIN_MENU;
        dragDirection = DRAG.NONE;
        camAnimPosVel = Vector3.zero;
        camAnimRotVel = Vector3.zero;
        gameNameInPos = 10 * mul;
        nextGameNamePos = gameNameInPos;
        BUTTON_W = 160 * mul;
        BUTTON_H = 45 * mul;
        BUTTON_X = SCREEN_WIDTH - 190 * mul;
        BUTTON_Y_DISP = 40 * mul;
        BUTTON_Y_START = 65 * mul;
        btnAnimValue = 1f;
        textFieldStyle = new GUIStyle();
        backBtnStyle = new GUIStyle();
        gmgBtnStyle = new GUIStyle();
        infoBtnStyle = new GUIStyle();
        challengeBtnLockedStyle = new GUIStyle();
        challengeBtnStyle = new GUIStyle();
        rightArrowBtn = new GUIStyle();
        leftArrowBtn = new GUIStyle();
        facebookBtnStyle = new GUIStyle();
        twitterBtnStyle = new GUIStyle();
        gameCenterBtnStyle = new GUIStyle();
        statsBtnStyle = new GUIStyle();
        // With the 30-level default this is 30 / 15 = 2.
        levelSelScreenCount = challengeLevelCount / 15;
        instructionsTextHeight = 800 * mul;
        instructionsScrollVec = Vector2.zero;
        instScrollArea = new Vector2(410 * mul, 240 * mul);
        // Seed for the rules text; Main appends the paragraphs to it.
        instructionsTextString = "\n";
        gcBtnPos = 1f;
        messageConfirmTextString = string.Empty;
        messageConfirmFunctionToCall_1 = string.Empty;
        messageBoxType = MSG_TYPE.OK;
        version = "v1.0.2";
        // The version line and two blank lines begin the about text; Main appends the credits and
        // the website line.
        aboutTextString = version + "\n\n";
    }
    
    /// <summary>
    /// Static, so the choice outlives Application.LoadLevel. Every launch button sets it right
    /// before loading Level1.
    /// </summary>
    [NonSerialized]
    public static GAME_MODE gameMode = GAME_MODE.SINGLE_PLAYER_CHALLENGE;
    /// <summary>
    /// Loaded from and saved to PlayerPrefs as an int, where 0 means off.
    /// </summary>
    [NonSerialized]
    public static bool soundEnabled = true;
    /// <summary>
    /// Default names, kept only when PlayerPrefs holds no saved name.
    /// </summary>
    [NonSerialized]
    public static string player1String = "Player A";
    [NonSerialized]
    public static string player2String = "Player B";
    /// <summary>
    /// Total challenge levels. Level select draws them in pages of 15.
    /// </summary>
    [NonSerialized]
    public static int challengeLevelCount = 30;
    /// <summary>
    /// The order of steps matters. loadSaveData runs before the music volume is applied and before
    /// askForRating, and firstStartDone is written last, so the rating prompt cannot appear on the
    /// very first launch.
    /// </summary>
    public virtual void Start()
    {
        // Restores normal time so the deltaTime-driven easing in this scene runs even if timeScale
        // was changed before it loaded.
        Time.timeScale = 1f;
        iPhoneKeyboard.hideInput = true;
        // Maps native layout units to real pixels per axis. With SCREEN_WIDTH 480 on a
        // 960-pixel-wide screen, the x scale is 2.
        Vector3 vector = new Vector3(Screen.width / this.nativeWidth, Screen.height / this.nativeHeight, 1f);
        this.guiMatrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, vector);
        gameMode = GAME_MODE.SINGLE_PLAYER_CHALLENGE;
        this.loadSaveData();
        this.cameraObjTransform = GameObject.Find("Camera").transform;
        this.cameraParentObjTransform = GameObject.Find("camParentMainMenu").transform;
        // Fixed menu pose for the camera rig. Update's sway later oscillates around these same
        // numbers: 46, -17 and the angles 39 and 306.
        this.cameraParentObjTransform.position = new Vector3(46f, 39.5f, -17f);
        Quaternion quaternion = this.cameraParentObjTransform.rotation;
        quaternion.eulerAngles = new Vector3(39f, 306f, 0f);
        this.cameraParentObjTransform.rotation = quaternion;
        // Setting the parent keeps the camera's world position, so it gets a local offset; Update
        // then eases that offset and rotation to zero, which gives a fly-in.
        this.cameraObjTransform.parent = this.cameraParentObjTransform;
        this.backBtnRect = new Rect((float)(10 * mul), (float)(265 * mul), (float)(160 * mul), (float)(45 * mul));
        this.backButtonSmallRect = new Rect((float)(10 * mul), (float)(260 * mul), (float)(50 * mul), (float)(50 * mul));
        this.gameNameTex = (Texture2D)Resources.Load(resourcePrefix + "game-name");
        // Hidden title position: its own width plus 30 units off the left edge.
        this.gameNameOutPos = (float)(-this.gameNameTex.width - 30);
        this.gameNamePos = this.gameNameOutPos;
        this.font_01 = (Font)Resources.Load(resourcePrefix + "fonts/DigitalSans-1");
        this.font_02 = (Font)Resources.Load(resourcePrefix + "fonts/DigitalSans-2");
        this.font_03 = (Font)Resources.Load(resourcePrefix + "fonts/DigitalSans-3");
        this.font_04 = (Font)Resources.Load(resourcePrefix + "fonts/Verdana");
        // Each shared style is built only while it is still null, so later loads of the menu reuse
        // the first instance.
        if (buttonStyle == null)
        {
            buttonStyle = new GUIStyle();
            buttonStyle.font = this.font_01;
            buttonStyle.active.textColor = (buttonStyle.normal.textColor = Color.white);
            buttonStyle.normal.background = (Texture2D)Resources.Load(resourcePrefix + "button_h");
            buttonStyle.active.background = (Texture2D)Resources.Load(resourcePrefix + "button_n");
            // Nine-slice border of 15 × mul on every side, so the button image stretches without
            // distorting its corners.
            buttonStyle.border.left = (buttonStyle.border.right = (buttonStyle.border.top = (buttonStyle.border.bottom = 15 * mul)));
            buttonStyle.alignment = TextAnchor.MiddleCenter;
        }
        if (windowStyle == null)
        {
            windowStyle = new GUIStyle();
            windowStyle.normal.background = (Texture2D)Resources.Load(resourcePrefix + "window");
            windowStyle.border.left = (windowStyle.border.right = (windowStyle.border.top = (windowStyle.border.bottom = 20 * mul)));
        }
        if (roundRectBoxStyle == null)
        {
            roundRectBoxStyle = new GUIStyle();
            roundRectBoxStyle.normal.background = (Texture2D)Resources.Load("roundRectBox");
            // This border is not multiplied by mul, unlike the other styles.
            roundRectBoxStyle.border.left = (roundRectBoxStyle.border.right = (roundRectBoxStyle.border.top = (roundRectBoxStyle.border.bottom = 10)));
        }
        // Instance styles such as this one are rebuilt on every Start, unlike the static ones
        // guarded above.
        this.textFieldStyle.font = this.font_01;
        this.textFieldStyle.normal.textColor = Color.white;
        this.textFieldStyle.normal.background = (Texture2D)Resources.Load("textField");
        this.textFieldStyle.padding.left = 15 * mul;
        this.textFieldStyle.alignment = TextAnchor.MiddleLeft;
        if (middleAlignTextStyle == null)
        {
            middleAlignTextStyle = new GUIStyle();
            middleAlignTextStyle.font = this.font_01;
            middleAlignTextStyle.alignment = TextAnchor.MiddleCenter;
            middleAlignTextStyle.normal.textColor = Color.white;
        }
        if (middleAlignTextStyleSmall == null)
        {
            middleAlignTextStyleSmall = new GUIStyle();
            middleAlignTextStyleSmall.font = this.font_03;
            middleAlignTextStyleSmall.alignment = TextAnchor.MiddleCenter;
            middleAlignTextStyleSmall.normal.textColor = Color.white;
        }
        if (leftAlignText == null)
        {
            leftAlignText = new GUIStyle();
            leftAlignText.font = this.font_01;
            leftAlignText.alignment = TextAnchor.UpperLeft;
            leftAlignText.normal.textColor = Color.white;
        }
        if (rightAlignText == null)
        {
            rightAlignText = new GUIStyle();
            rightAlignText.font = this.font_01;
            rightAlignText.alignment = TextAnchor.UpperRight;
            rightAlignText.normal.textColor = Color.white;
        }
        if (leftAlignBigText == null)
        {
            leftAlignBigText = new GUIStyle();
            leftAlignBigText.font = this.font_02;
            leftAlignBigText.alignment = TextAnchor.UpperLeft;
            leftAlignBigText.normal.textColor = Color.white;
        }
        if (middleAlignBigText == null)
        {
            middleAlignBigText = new GUIStyle();
            middleAlignBigText.font = this.font_02;
            middleAlignBigText.alignment = TextAnchor.MiddleCenter;
            middleAlignBigText.normal.textColor = Color.white;
        }
        this.backBtnStyle.normal.background = (Texture2D)Resources.Load(resourcePrefix + "backBtn_n");
        this.gmgBtnStyle.normal.background = (Texture2D)Resources.Load(resourcePrefix + "gmgBtn_n");
        this.infoBtnStyle.normal.background = (Texture2D)Resources.Load(resourcePrefix + "infoBtn_n");
        this.rightArrowBtn.normal.background = (Texture2D)Resources.Load(resourcePrefix + "rightArrowBtn_n");
        this.leftArrowBtn.normal.background = (Texture2D)Resources.Load(resourcePrefix + "leftArrowBtn_n");
        this.gameCenterBtnStyle.normal.background = (Texture2D)Resources.Load(resourcePrefix + "gameCenterBtn");
        this.facebookBtnStyle.normal.background = (Texture2D)Resources.Load(resourcePrefix + "facebookBtn");
        this.twitterBtnStyle.normal.background = (Texture2D)Resources.Load(resourcePrefix + "twitterBtn");
        this.statsBtnStyle.normal.background = (Texture2D)Resources.Load(resourcePrefix + "statsBtn");
        this.challengeBtnLockedStyle.normal.background = (Texture2D)Resources.Load(resourcePrefix + "challengeBtn_n");
        this.challengeBtnLockedStyle.active.background = (Texture2D)Resources.Load(resourcePrefix + "challengeBtn_h");
        this.challengeBtnStyle.font = this.font_02;
        this.challengeBtnStyle.active.textColor = (this.challengeBtnStyle.normal.textColor = Color.white);
        this.challengeBtnStyle.normal.background = (Texture2D)Resources.Load(resourcePrefix + "challengeBtn_h");
        this.challengeBtnStyle.active.background = (Texture2D)Resources.Load(resourcePrefix + "challengeBtn_n");
        this.challengeBtnStyle.alignment = TextAnchor.MiddleCenter;
        this.bottomDot_n = (Texture2D)Resources.Load(resourcePrefix + "bottomDot_n");
        this.bottomDot_a = (Texture2D)Resources.Load(resourcePrefix + "bottomDot_a");
        this.lockImg = (Texture2D)Resources.Load(resourcePrefix + "lock");
        // The bool cast uses Unity's object test, so a missing or destroyed texture is loaded
        // again.
        if (!(bool)sliderBackTex)
            sliderBackTex = (Texture2D)Resources.Load(resourcePrefix + "sliderBack");
        if (!(bool)sliderThumbTex)
            sliderThumbTex = (Texture2D)Resources.Load(resourcePrefix + "sliderThumb");
        if (instText == null)
        {
            instText = new GUIStyle();
            instText.font = this.font_04;
            instText.alignment = TextAnchor.UpperLeft;
            instText.normal.textColor = Color.white;
            instText.wordWrap = true;
            // Overflow lets the tall rules label draw past its own rectangle; the GUI group in
            // instructionsGui clips it to the visible area.
            instText.clipping = UnityEngine.TextClipping.Overflow;
        }
        this.scrollbarBack = (Texture2D)Resources.Load("scrollbar-back");
        this.scrollbarFront = (Texture2D)Resources.Load("scrollbar-front");
        this.spinnerRoundTex = (Texture2D)Resources.Load(resourcePrefix + "loadingRound");
        this.changeTebleTexture();
        // The music object is found by name and stored on startup so settingsGui can change its
        // volume later.
        startup.musicObj = GameObject.Find("music");
        startup.musicObj.audio.volume = mainMenu.musicVol / 4f;
        // Playback starts only when the music is audible and not already playing, so coming back
        // to the menu does not restart the track.
        if (mainMenu.musicVol > 0 && !startup.musicObj.audio.isPlaying)
            startup.musicObj.audio.Play();
        this.askForRating();
        // Written after askForRating, so the first launch only marks itself here and never shows
        // the prompt.
        if (!PlayerPrefs.HasKey("firstStartDone"))
            PlayerPrefs.SetInt("firstStartDone", 1);
    }
    
    /// <summary>
    /// Raises a Yes/No rating prompt with a chance of 1 in 20: Random.Range(0, 20) returns 0 to 19
    /// and only 10 triggers. It never asks on the first launch or once this version is marked as
    /// rated.
    /// </summary>
    public virtual void askForRating()
    {
        if (PlayerPrefs.HasKey("firstStartDone") && !PlayerPrefs.HasKey("userRated" + this.version) && UnityEngine.Random.Range(0, 20) == 10)
        {
            this.messageConfirmTextString = "If you like Carrom 3D,\nPlease rate it in the App Store!";
            this.messageConfirmFunctionToCall_1 = "callbackRateGame";
            this.messageBoxType = MSG_TYPE.YES_NO;
            this.showMessageWindow = true;
        }
    }
    
    /// <summary>
    /// Saves both names so loadSaveData restores them the next time the menu loads.
    /// </summary>
    public virtual void saveTwoPlayerNames()
    {
        PlayerPrefs.SetString("player1name", mainMenu.player1String);
        PlayerPrefs.SetString("player2name", mainMenu.player2String);
    }
    
    /// <summary>
    /// Fills the statics from PlayerPrefs. Defaults are level 0, sound on, music 3 (75%), powder 0
    /// and zero statistics; the names keep their current values when no key exists.
    /// </summary>
    public virtual void loadSaveData()
    {
        mainMenu.curChallengeLevel = PlayerPrefs.GetInt("curChallengeLevel", 0);
        mainMenu.player1String = PlayerPrefs.GetString("player1name", mainMenu.player1String);
        mainMenu.player2String = PlayerPrefs.GetString("player2name", mainMenu.player2String);
        // Any stored value other than 0 counts as enabled.
        mainMenu.soundEnabled = PlayerPrefs.GetInt("soundEnabled", 1) == 0 ? false : true;
        mainMenu.musicVol = PlayerPrefs.GetInt("musicVol", 3);
        mainMenu.powderAmount = PlayerPrefs.GetFloat("powderAmount", 0f);
        mainMenu.totalBallsPocketed = PlayerPrefs.GetInt("totalBallsPocketed", 0);
        mainMenu.totalTimePlayed = PlayerPrefs.GetInt("totalTimePlayed", 0);
        mainMenu.totalGamesPlayed = PlayerPrefs.GetInt("totalGamesPlayed", 0);
        mainMenu.bestTimeTrialScore = PlayerPrefs.GetInt("bestTimeTrialScore", 0);
    }
    
    /// <summary>
    /// Nothing moves for the first 0.2 s after load. After that the camera eases to its rig, and
    /// only after 1.5 s do the sway, the rules drag handling and the back key run, so a back press
    /// in the first 1.5 seconds is ignored.
    /// </summary>
    public virtual void Update()
    {
        if (!(Time.timeSinceLevelLoad < 0.2))
        {
            this.cameraObjTransform.localPosition = Vector3.SmoothDamp(this.cameraObjTransform.localPosition, Vector3.zero, ref this.camAnimPosVel, 0.8f);
            // Each Euler axis eases separately with SmoothDampAngle, so a wrap past 360 takes the
            // short way. Each result is written back before the next axis is read.
            Quaternion quaternion = this.cameraObjTransform.localRotation;
            Vector3 vector = quaternion.eulerAngles;
            vector.x = Mathf.SmoothDampAngle(this.cameraObjTransform.localRotation.eulerAngles.x, 0f, ref this.camAnimRotVel.x, 0.4f);
            quaternion.eulerAngles = vector;
            this.cameraObjTransform.localRotation = quaternion;
            Quaternion quaternion2 = this.cameraObjTransform.localRotation;
            Vector3 vector2 = quaternion2.eulerAngles;
            vector2.y = Mathf.SmoothDampAngle(this.cameraObjTransform.localRotation.eulerAngles.y, 0f, ref this.camAnimRotVel.y, 0.4f);
            quaternion2.eulerAngles = vector2;
            this.cameraObjTransform.localRotation = quaternion2;
            Quaternion quaternion3 = this.cameraObjTransform.localRotation;
            Vector3 vector3 = quaternion3.eulerAngles;
            vector3.z = Mathf.SmoothDampAngle(this.cameraObjTransform.localRotation.eulerAngles.z, 0f, ref this.camAnimRotVel.z, 0.4f);
            quaternion3.eulerAngles = vector3;
            this.cameraObjTransform.localRotation = quaternion3;
            if (!(Time.timeSinceLevelLoad < 1.5))
            {
                // sway swings within ±1.3 degrees. wobble = 1.69 · sin · cos = 0.845 · sin(2t), so
                // yaw and roll wobble twice as fast, with an amplitude of up to 0.845.
                float sway = Mathf.Sin(this.cameraAnimSpeed) * 1.3f;
                float wobble = Mathf.Cos(this.cameraAnimSpeed) * 1.3f * sway;
                Quaternion quaternion4 = this.cameraParentObjTransform.rotation;
                quaternion4.eulerAngles = new Vector3(39f + sway, 306f + wobble, wobble);
                this.cameraParentObjTransform.rotation = quaternion4;
                // Z drifts by up to ±1.52 (0.845 × 1.8) around -17, and X follows sway around 46.
                Vector3 vector6 = this.cameraParentObjTransform.position;
                vector6.z = -17f + wobble * 1.8f;
                this.cameraParentObjTransform.position = vector6;
                Vector3 vector7 = this.cameraParentObjTransform.position;
                vector7.x = 46f + sway;
                this.cameraParentObjTransform.position = vector7;
                this.cameraAnimSpeed = this.cameraAnimSpeed + 0.18f * Time.deltaTime;
                // The rules screen reads drags here. Level select calls handleTouchEvents from its
                // own GUI method instead.
                if (this.curScreen == CUR_SCREEN.INSTRUCTIONS)
                    this.handleTouchEvents();
                // The back key mirrors each screen's own Back button and resets the title target
                // the same way; on the main menu it quits.
                if (Input.GetKeyUp(KeyCode.Escape))
                {
                    switch (this.curScreen)
                    {
                        case CUR_SCREEN.MAIN_MENU:
                            Application.Quit();
                            break;
                        case CUR_SCREEN.CHALLNEGE_SELECT:
                            this.nextGameNamePos = this.gameNameInPos;
                            this.curScreen = CUR_SCREEN.MAIN_MENU;
                            break;
                        case CUR_SCREEN.TWO_PLAYER_ENTER_NAME:
                            this.curScreen = CUR_SCREEN.MAIN_MENU;
                            break;
                        case CUR_SCREEN.STATS:
                            this.curScreen = CUR_SCREEN.MAIN_MENU;
                            this.nextGameNamePos = this.gameNameInPos;
                            break;
                        case CUR_SCREEN.ABOUT:
                            this.curScreen = CUR_SCREEN.MAIN_MENU;
                            break;
                        case CUR_SCREEN.INSTRUCTIONS:
                            this.curScreen = CUR_SCREEN.MAIN_MENU;
                            this.nextGameNamePos = this.gameNameInPos;
                            break;
                        case CUR_SCREEN.SETTINGS:
                            this.nextGameNamePos = this.gameNameInPos;
                            this.curScreen = CUR_SCREEN.MAIN_MENU;
                            // Leaving settings with the back key also saves the powder amount, as
                            // the Back button does.
                            PlayerPrefs.SetFloat("powderAmount", mainMenu.powderAmount);
                            break;
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// The first matching state wins: the loading label, then the spinner, then the message window,
    /// then the screen that curScreen selects.
    /// </summary>
    public virtual void OnGUI()
    {
        GUI.matrix = guiMatrix;
        if (this.isLoading)
        {
            GUI.Label(new Rect((float)(mainMenu.SCREEN_WIDTH - 200 * mainMenu.mul >> 1), (float)(mainMenu.SCREEN_HEIGHT - 50 * mainMenu.mul), (float)(200 * mainMenu.mul), (float)(40 * mainMenu.mul)), "Loading...", mainMenu.middleAlignBigText);
        }
        else
        {
            if (this.showPurchaseSpinner)
            {
                GUI.Label(new Rect((float)(mainMenu.SCREEN_WIDTH - 200 * mainMenu.mul >> 1), (float)(mainMenu.SCREEN_HEIGHT - 50 * mainMenu.mul), (float)(200 * mainMenu.mul), (float)(40 * mainMenu.mul)), "Processing...", mainMenu.middleAlignBigText);
                // The spinner turns 180 degrees per second of frame time.
                this.spinnerRotAngle += 180f * Time.deltaTime;
                GUIUtility.RotateAroundPivot(this.spinnerRotAngle, new Vector2(this.spinnerRect.x + this.spinnerRect.width / 2, this.spinnerRect.y + this.spinnerRect.height / 2));
                GUI.DrawTexture(this.spinnerRect, this.spinnerRoundTex);
                // GUI.matrix is reset to guiMatrix at the top of every call, so clearing it here
                // after the rotation does not carry into the next call.
                GUI.matrix = Matrix4x4.identity;
                return;
            }
            if (this.showMessageWindow)
            {
                // A 400 × 150 window centred on the layout. makeConfirmWindow grows it to fit its
                // text.
                this.makeConfirmWindow(new Rect((float)(SCREEN_WIDTH - 400 * mul >> 1), (float)(SCREEN_HEIGHT - 150 * mul >> 1), (float)(400 * mul), (float)(150 * mul)));
                return;
            }
            // The buttons start sliding only after 0.2 s, together with the camera fly-in.
            if (Time.timeSinceLevelLoad >= 0.2f)
                this.btnAnimValue = Mathf.SmoothDamp(this.btnAnimValue, this.btnAnimTarget, ref this.btnAnimVel, 0.4f);
            this.gameNamePos = Mathf.SmoothDamp(this.gameNamePos, this.nextGameNamePos, ref this.gameNameVel, 0.4f);
            // The title is skipped while it is within 5 units of its hidden position, so no
            // off-screen draw is made.
            if (!(this.gameNamePos <= this.gameNameOutPos + 5))
                GUI.DrawTexture(new Rect(this.gameNamePos, (float)(10 * mul), (float)this.gameNameTex.width, (float)this.gameNameTex.height), this.gameNameTex);
            switch (this.curScreen)
            {
                case CUR_SCREEN.MAIN_MENU:
                    this.mainMenuGui();
                    break;
                case CUR_SCREEN.CHALLNEGE_SELECT:
                    this.challengeLevelsGui();
                    break;
                case CUR_SCREEN.TWO_PLAYER_ENTER_NAME:
                    this.twoPlayerEnterNameGui();
                    break;
                case CUR_SCREEN.STATS:
                    this.statsGui();
                    break;
                case CUR_SCREEN.ABOUT:
                    this.aboutGui();
                    break;
                case CUR_SCREEN.INSTRUCTIONS:
                    this.instructionsGui();
                    break;
                case CUR_SCREEN.SETTINGS:
                    this.settingsGui();
                    break;
            }
        }
    }
    
    /// <summary>
    /// Each button's Y adds btnAnimValue times a larger distance (300, 500, 700, 900, 1100), so
    /// lower buttons start further away and all arrive together. At mul 1 with btnAnimValue 0.5,
    /// Time Trial sits at 65 + 150 = 215.
    /// </summary>
    public virtual void mainMenuGui()
    {
        if (GUI.Button(new Rect((float)this.BUTTON_X, (float)((float)this.BUTTON_Y_START + this.btnAnimValue * (float)300 * (float)mul), (float)this.BUTTON_W, (float)this.BUTTON_H), "Time Trial", mainMenu.buttonStyle))
        {
            // Marks loading, sets the mode and loads the game scene. The mode must be set before
            // LoadLevel so the static is ready when Level1 starts.
            this.isLoading = true;
            mainMenu.gameMode = GAME_MODE.SINGLE_PLAYER_TIME_TRIAL;
            Application.LoadLevel("Level1");
        }
        if (GUI.Button(new Rect((float)this.BUTTON_X, (float)((float)(this.BUTTON_Y_START + this.BUTTON_Y_DISP) + this.btnAnimValue * (float)500 * (float)mul), (float)this.BUTTON_W, (float)this.BUTTON_H), "Challenge Mode", mainMenu.buttonStyle))
        {
            // Level select hides the title to make room for the level grid.
            this.nextGameNamePos = this.gameNameOutPos;
            this.curScreen = CUR_SCREEN.CHALLNEGE_SELECT;
        }
        if (GUI.Button(new Rect((float)this.BUTTON_X, (float)((float)(this.BUTTON_Y_START + this.BUTTON_Y_DISP * 2) + this.btnAnimValue * (float)700 * (float)mul), (float)this.BUTTON_W, (float)this.BUTTON_H), "Pass & Play", mainMenu.buttonStyle))
            this.curScreen = CUR_SCREEN.TWO_PLAYER_ENTER_NAME;
        // Settings and Rules get an extra 20 × mul gap below the three play modes.
        if (GUI.Button(new Rect((float)this.BUTTON_X, (float)((float)((float)(this.BUTTON_Y_START + this.BUTTON_Y_DISP * 3) + (float)(20 * mul)) + this.btnAnimValue * (float)900 * (float)mul), (float)this.BUTTON_W, (float)this.BUTTON_H), "Settings", mainMenu.buttonStyle))
        {
            this.curScreen = CUR_SCREEN.SETTINGS;
            this.nextGameNamePos = this.gameNameOutPos;
        }
        if (GUI.Button(new Rect((float)this.BUTTON_X, (float)((float)((float)(this.BUTTON_Y_START + this.BUTTON_Y_DISP * 4) + (float)(20 * mul)) + this.btnAnimValue * (float)1100 * (float)mul), (float)this.BUTTON_W, (float)this.BUTTON_H), "Rules", mainMenu.buttonStyle))
        {
            this.curScreen = CUR_SCREEN.INSTRUCTIONS;
            this.nextGameNamePos = this.gameNameOutPos;
            this.instructionsScrollVec.y = 0f;
            this.instructionsScrollVal = 0f;
            this.helpTopEase = false;
            this.helpBottomEase = false;
            this.prevY = this.curY;
        }
        // The three small left-hand buttons slide in from the left by 80, 200 and 300 units times
        // btnAnimValue, and gcBtnPos moves them down.
        if (GUI.Button(new Rect((float)(22 * mul) - this.btnAnimValue * (float)80 * (float)mul, (float)(mainMenu.SCREEN_HEIGHT - 215 * mainMenu.mul) + this.gcBtnPos * (float)50 * (float)mul, (float)(45 * mul), (float)(45 * mul)), string.Empty, this.gmgBtnStyle))
            Application.OpenURL("market://search?q=weltaria");
        if (GUI.Button(new Rect((float)(22 * mul) - this.btnAnimValue * (float)200 * (float)mul, (float)(mainMenu.SCREEN_HEIGHT - 170 * mainMenu.mul) + this.gcBtnPos * (float)50 * (float)mul, (float)(45 * mul), (float)(45 * mul)), string.Empty, this.infoBtnStyle))
            this.curScreen = CUR_SCREEN.ABOUT;
        if (GUI.Button(new Rect((float)(20 * mul) - this.btnAnimValue * (float)300 * (float)mul, (float)(mainMenu.SCREEN_HEIGHT - 125 * mainMenu.mul) + this.gcBtnPos * (float)50 * (float)mul, (float)(50 * mul), (float)(50 * mul)), string.Empty, this.statsBtnStyle))
        {
            this.curScreen = CUR_SCREEN.STATS;
            // The stats screen centres the title: (SCREEN_WIDTH - texture width) >> 1.
            this.nextGameNamePos = (float)(mainMenu.SCREEN_WIDTH - this.gameNameTex.width >> 1);
        }
    }
    
    /// <summary>
    /// Draws the sound and music toggles and the powder slider in a full-width band, plus Restore
    /// Default and Back. Sound and music are saved at once; powder is saved on Back.
    /// </summary>
    public virtual void settingsGui()
    {
        GUI.Label(new Rect((float)(mainMenu.SCREEN_WIDTH - 200 * mainMenu.mul >> 1), (float)(15 * mainMenu.mul), (float)(200 * mainMenu.mul), (float)(40 * mainMenu.mul)), "Settings", mainMenu.middleAlignBigText);
        GUI.BeginGroup(new Rect((float)0, (float)(mainMenu.SCREEN_HEIGHT - 200 * mainMenu.mul >> 1), (float)mainMenu.SCREEN_WIDTH, (float)(200 * mainMenu.mul)));
        GUI.Box(new Rect((float)(-50 * mainMenu.mul), (float)0, (float)(mainMenu.SCREEN_WIDTH + 100 * mainMenu.mul), (float)(200 * mainMenu.mul)), string.Empty, mainMenu.windowStyle);
        // Pressing this toggles the sound and saves it straight away; the label shows the state
        // before the press is handled.
        if (GUI.Button(new Rect((float)(mainMenu.SCREEN_WIDTH - 190 * mainMenu.mul >> 1), (float)(25 * mainMenu.mul), (float)(190 * mainMenu.mul), (float)(45 * mainMenu.mul)), "Sound FX:  " + (!mainMenu.soundEnabled ? "OFF" : "ON"), mainMenu.buttonStyle))
        {
            mainMenu.soundEnabled = !mainMenu.soundEnabled;
            PlayerPrefs.SetInt("soundEnabled", !mainMenu.soundEnabled ? 0 : 1);
        }
        // The label shows musicVol × 25, so 3 reads "75%" and 0 reads "OFF".
        if (GUI.Button(new Rect((float)(mainMenu.SCREEN_WIDTH - 190 * mainMenu.mul >> 1), (float)(70 * mainMenu.mul), (float)(190 * mainMenu.mul), (float)(45 * mainMenu.mul)), "Music: " + (mainMenu.musicVol <= 0 ? "OFF" : mainMenu.musicVol * 25 + "%"), mainMenu.buttonStyle))
        {
            // Steps through 0 to 4 and wraps: 4 becomes 0 (off), and the next press gives 1 (25%).
            mainMenu.musicVol++;
            if (mainMenu.musicVol > 4)
                mainMenu.musicVol = 0;
            startup.musicObj.audio.volume = mainMenu.musicVol / 4f;
            PlayerPrefs.SetInt("musicVol", mainMenu.musicVol);
            if (mainMenu.musicVol > 0 && !startup.musicObj.audio.isPlaying)
                startup.musicObj.audio.Play();
        }
        GUI.Label(new Rect((float)(mainMenu.SCREEN_WIDTH - 190 * mainMenu.mul >> 1), (float)(130 * mainMenu.mul), (float)(190 * mainMenu.mul), (float)(30 * mainMenu.mul)), " Amount of Powder on Board:", mainMenu.leftAlignText);
        // Alpha 0 hides Unity's built-in slider while it still takes input. The custom track and
        // thumb are drawn over it after alpha returns to 1.
        Color color = GUI.color;
        color.a = 0f;
        GUI.color = color;
        mainMenu.powderAmount = GUI.HorizontalSlider(new Rect((float)(mainMenu.SCREEN_WIDTH - 190 * mainMenu.mul >> 1), (float)(150 * mainMenu.mul), (float)(190 * mainMenu.mul), (float)(35 * mainMenu.mul)), mainMenu.powderAmount, -0.02f, 0.01f);
        Color color3 = GUI.color;
        color3.a = 1f;
        GUI.color = color3;
        GUI.DrawTexture(new Rect((float)(mainMenu.SCREEN_WIDTH - 190 * mainMenu.mul >> 1), (float)(150 * mainMenu.mul), (float)(190 * mainMenu.mul), (float)(11 * mainMenu.mul)), mainMenu.sliderBackTex);
        // (powder + 0.02) × 100 / 3 maps the range -0.02 to 0.01 onto 0 to 1, scaled to 162 × mul.
        // A powder of 0 gives 0.667, which is 108 units at mul 1.
        GUI.DrawTexture(new Rect((float)(mainMenu.SCREEN_WIDTH - 190 * mainMenu.mul >> 1) + (mainMenu.powderAmount + 0.02f) * 100f / 3f * (float)(162 * mainMenu.mul), (float)(142 * mainMenu.mul), (float)(28 * mainMenu.mul), (float)(28 * mainMenu.mul)), mainMenu.sliderThumbTex);
        GUI.EndGroup();
        // Resets sound, music and powder. Sound and music are saved here; powder is saved when
        // leaving through Back or the back key.
        if (GUI.Button(new Rect((float)(mainMenu.SCREEN_WIDTH - 170 * mainMenu.mul), (float)(mainMenu.SCREEN_HEIGHT - 55 * mainMenu.mul), (float)(160 * mainMenu.mul), (float)(45 * mainMenu.mul)), "Restore Default", mainMenu.buttonStyle))
        {
            mainMenu.powderAmount = 0f;
            mainMenu.soundEnabled = true;
            PlayerPrefs.SetInt("soundEnabled", !mainMenu.soundEnabled ? 0 : 1);
            mainMenu.musicVol = 3;
            // 0.75 is the volume for musicVol 3, that is 3 / 4.
            startup.musicObj.audio.volume = 0.75f;
            PlayerPrefs.SetInt("musicVol", mainMenu.musicVol);
            if (mainMenu.musicVol > 0 && !startup.musicObj.audio.isPlaying)
                startup.musicObj.audio.Play();
        }
        if (!GUI.Button(new Rect((float)(14 * mainMenu.mul), (float)(mainMenu.SCREEN_HEIGHT - 55 * mainMenu.mul), (float)(90 * mainMenu.mul), (float)(45 * mainMenu.mul)), "Back", mainMenu.buttonStyle))
            return;
        this.nextGameNamePos = this.gameNameInPos;
        this.curScreen = CUR_SCREEN.MAIN_MENU;
        PlayerPrefs.SetFloat("powderAmount", mainMenu.powderAmount);
    }
    
    /// <summary>
    /// Draws the levels as pages of 15 in a 5 × 3 grid, each page in a GUI group placed one screen
    /// width apart and shifted by challengeGuiPos. It also draws page dots and arrows and applies
    /// page changes from arrows or swipes.
    /// </summary>
    public virtual void challengeLevelsGui()
    {
        GUI.Label(new Rect((float)(mainMenu.SCREEN_WIDTH / 2 - 100 * mainMenu.mul), (float)(15 * mainMenu.mul), (float)(200 * mainMenu.mul), (float)(40 * mainMenu.mul)), "Select Level", mainMenu.middleAlignBigText);
        this.challengeGuiPos = Mathf.SmoothDamp(this.challengeGuiPos, (float)-this.curChallengeScreen, ref this.challengeGuiVel, 0.4f);
        int column = 0;
        int row = 0;
        for (this.i = 0; this.i < mainMenu.challengeLevelCount; this.i++)
        {
            // A new page group opens at every 15th level. Its X adds i × SCREEN_WIDTH / 15, which
            // equals the page index times the screen width, so level 15 starts exactly one screen
            // to the right.
            if (this.i % 15 == 0)
            {
                // Rows restart per page. The column counter is already 0 here, because 15 levels
                // fill exactly 3 rows of 5.
                row = 0;
                GUI.BeginGroup(new Rect((float)(mainMenu.SCREEN_WIDTH - 480 * mainMenu.mul >> 1) + (float)this.i * (float)mainMenu.SCREEN_WIDTH / 15f + this.challengeGuiPos * (float)mainMenu.SCREEN_WIDTH, (float)(mainMenu.SCREEN_HEIGHT - 320 * mainMenu.mul >> 1), (float)(480 * mainMenu.mul), (float)(320 * mainMenu.mul)));
            }
            // Levels past the unlocked index show a lock and only give the unlock message.
            if (this.i > mainMenu.curChallengeLevel)
            {
                if (GUI.Button(new Rect((float)((47 + column * 80) * mainMenu.mul), (float)((80 + row * 60) * mainMenu.mul), (float)(64 * mainMenu.mul), (float)(44 * mainMenu.mul)), string.Empty, this.challengeBtnLockedStyle))
                    this.showUnlockLevelMsg();
                GUI.DrawTexture(new Rect((float)((70 + column * 80) * mainMenu.mul), (float)((91 + row * 60) * mainMenu.mul), (float)(19 * mainMenu.mul), (float)(23 * mainMenu.mul)), this.lockImg);
            }
            else if (GUI.Button(new Rect((float)((47 + column * 80) * mainMenu.mul), (float)((80 + row * 60) * mainMenu.mul), (float)(64 * mainMenu.mul), (float)(44 * mainMenu.mul)), string.Empty + (this.i + 1), this.challengeBtnStyle))
            {
                // The chosen index goes into the static that the game reads. PlayerPrefs still
                // holds the unlocked index, and Start reloads it the next time the menu opens.
                mainMenu.curChallengeLevel = this.i;
                this.isLoading = true;
                mainMenu.gameMode = GAME_MODE.SINGLE_PLAYER_CHALLENGE;
                Application.LoadLevel("Level1");
            }
            // Closes the page's group after its 15th button.
            if (this.i % 15 == 14)
                GUI.EndGroup();
            // Five columns per row: after the fifth button the column goes back to 0 and the row
            // moves down.
            column++;
            if (column == 5)
            {
                row++;
                column = 0;
            }
        }
        // Centres the dots: with 2 pages at mul 1 they sit at W/2 - 20 and W/2, one every 20
        // units.
        for (this.i = 0; this.i < this.levelSelScreenCount; this.i++)
            GUI.DrawTexture(new Rect((float)(mainMenu.SCREEN_WIDTH >> 1) - (float)(20 * mainMenu.mul * (this.levelSelScreenCount >> 1)) + (float)this.i * (float)(20 * mainMenu.mul), (float)(mainMenu.SCREEN_HEIGHT - 40 * mainMenu.mul), (float)this.bottomDot_n.width, (float)this.bottomDot_n.height), this.bottomDot_n);
        // Draws the active dot over the plain dot of the current page.
        GUI.DrawTexture(new Rect((float)(mainMenu.SCREEN_WIDTH >> 1) - (float)(20 * mainMenu.mul * (this.levelSelScreenCount >> 1)) + (float)this.curChallengeScreen * (float)(20 * mainMenu.mul), (float)(mainMenu.SCREEN_HEIGHT - 40 * mainMenu.mul), (float)this.bottomDot_n.width, (float)this.bottomDot_n.height), this.bottomDot_a);
        // The left arrow requests RIGHT because the content moves right to show the previous page;
        // each arrow appears only when that page exists.
        if (this.curChallengeScreen > 0 && GUI.Button(new Rect((float)0, (float)(mainMenu.SCREEN_HEIGHT - 50 * mainMenu.mul >> 1), (float)(50 * mainMenu.mul), (float)(50 * mainMenu.mul)), string.Empty, this.leftArrowBtn))
            this.dragDirection = DRAG.RIGHT;
        if (this.curChallengeScreen < this.levelSelScreenCount - 1 && GUI.Button(new Rect((float)(mainMenu.SCREEN_WIDTH - 50 * mainMenu.mul), (float)(mainMenu.SCREEN_HEIGHT - 50 * mainMenu.mul >> 1), (float)(50 * mainMenu.mul), (float)(50 * mainMenu.mul)), string.Empty, this.rightArrowBtn))
            this.dragDirection = DRAG.LEFT;
        if (GUI.Button(this.backButtonSmallRect, string.Empty, this.backBtnStyle))
        {
            this.nextGameNamePos = this.gameNameInPos;
            this.curScreen = CUR_SCREEN.MAIN_MENU;
        }
        // The request is consumed and cleared before handleTouchEvents runs below, so a swipe it
        // records is applied on the next GUI call.
        if (this.dragDirection == DRAG.LEFT)
        {
            this.dragDirection = DRAG.NONE;
            if (this.curChallengeScreen < this.levelSelScreenCount - 1)
                this.curChallengeScreen++;
        }
        else if (this.dragDirection == DRAG.RIGHT)
        {
            this.dragDirection = DRAG.NONE;
            if (this.curChallengeScreen > 0)
                this.curChallengeScreen--;
        }
        // Records swipes for the level pages. handleTouchEvents also updates the rules scroll
        // values, which this screen does not draw.
        this.handleTouchEvents();
    }
    
    /// <summary>
    /// The name fields are buttons styled like text fields. A tap opens the on-screen keyboard with
    /// the current name, and its text is copied back into the chosen name every call.
    /// </summary>
    public virtual void twoPlayerEnterNameGui()
    {
        GUI.Label(new Rect((float)(50 * mainMenu.mul), (float)(mainMenu.SCREEN_HEIGHT - 253 * mainMenu.mul), (float)(140 * mainMenu.mul), (float)(20 * mainMenu.mul)), "Player 1 Name", mainMenu.leftAlignText);
        if (GUI.Button(new Rect((float)(55 * mainMenu.mul), (float)(mainMenu.SCREEN_HEIGHT - 233 * mainMenu.mul), (float)(178 * mainMenu.mul), (float)(35 * mainMenu.mul)), mainMenu.player1String, this.textFieldStyle))
        {
            this.setPlayer1name = true;
            this.setPlayer2name = false;
            this.keyboard = iPhoneKeyboard.Open(mainMenu.player1String, iPhoneKeyboardType.Default, false, false, false, false);
        }
        GUI.Label(new Rect((float)(mainMenu.SCREEN_WIDTH - 235 * mainMenu.mul), (float)(mainMenu.SCREEN_HEIGHT - 253 * mainMenu.mul), (float)(140 * mainMenu.mul), (float)(20 * mainMenu.mul)), "Player 2 Name", mainMenu.leftAlignText);
        if (GUI.Button(new Rect((float)(mainMenu.SCREEN_WIDTH - 230 * mainMenu.mul), (float)(mainMenu.SCREEN_HEIGHT - 233 * mainMenu.mul), (float)(178 * mainMenu.mul), (float)(35 * mainMenu.mul)), mainMenu.player2String, this.textFieldStyle))
        {
            this.setPlayer1name = false;
            this.setPlayer2name = true;
            this.keyboard = iPhoneKeyboard.Open(mainMenu.player2String, iPhoneKeyboardType.Default, false, false, false, false);
        }
        // Limits a name to 10 characters while the keyboard is open by rebuilding the text from
        // its first 10 characters.
        if (this.keyboard != null && this.keyboard.active)
        {
            if (this.keyboard.text.Length > 10)
            {
                string text = string.Empty;
                for (this.i = 0; this.i < 10; this.i++)
                    text += this.keyboard.text[this.i];
                this.keyboard.text = text;
            }
        }
        // The copy runs even after the keyboard closes, so the last text stays in the chosen name.
        if (this.keyboard != null)
        {
            if (this.setPlayer1name)
            {
                mainMenu.player1String = this.keyboard.text;
            }
            else if (this.setPlayer2name)
            {
                mainMenu.player2String = this.keyboard.text;
            }
        }
        // A blank or all-space name disables Start Game. GUI.enabled is set back to true before
        // Back, so Back always works.
        if (mainMenu.player1String.Trim() == string.Empty || mainMenu.player2String.Trim() == string.Empty)
        {
            GUI.Label(new Rect((float)(mainMenu.SCREEN_WIDTH / 2 - 150 * mainMenu.mul), (float)(mainMenu.SCREEN_HEIGHT - 110 * mainMenu.mul), (float)(300 * mainMenu.mul), (float)(20 * mainMenu.mul)), "Please enter both player names.", mainMenu.middleAlignTextStyle);
            GUI.enabled = false;
        }
        if (GUI.Button(new Rect((float)(mainMenu.SCREEN_WIDTH - 170 * mainMenu.mul), (float)(mainMenu.SCREEN_HEIGHT - 55 * mainMenu.mul), (float)(160 * mainMenu.mul), (float)(45 * mainMenu.mul)), "Start Game", mainMenu.buttonStyle))
        {
            // Sets the two-player mode, clears ballScript._2P_player1won and saves the names
            // before the scene loads.
            this.isLoading = true;
            mainMenu.gameMode = GAME_MODE.TWO_PLAYER_15_BALL;
            ballScript._2P_player1won = false;
            this.saveTwoPlayerNames();
            Application.LoadLevel("Level1");
        }
        GUI.enabled = true;
        if (GUI.Button(this.backBtnRect, "Back", mainMenu.buttonStyle))
            this.curScreen = CUR_SCREEN.MAIN_MENU;
    }
    
    /// <summary>
    /// Sizes the window to the message: textHeight is the wrapped text height plus 30 × mul, and
    /// the extra textHeight - 80 × mul is split above and below. At mul 1, a text height of 70
    /// gives textHeight 100, so the box starts 10 units higher and is 170 tall.
    /// </summary>
    public virtual void makeConfirmWindow(Rect rectVal)
    {
        // Wrapping is switched on for the shared style only while measuring and drawing, then
        // switched off again for every other screen.
        mainMenu.middleAlignBigText.wordWrap = true;
        GUIContent guiContent = new GUIContent(this.messageConfirmTextString);
        int textHeight = (int)(mainMenu.middleAlignBigText.CalcHeight(guiContent, rectVal.width - (float)(20 * mainMenu.mul)) + (float)(30 * mainMenu.mul));
        GUI.Box(new Rect(rectVal.x, rectVal.y - (float)((textHeight - 80 * mainMenu.mul) / 2), rectVal.width, rectVal.height + (float)(textHeight - 80 * mainMenu.mul)), string.Empty, mainMenu.windowStyle);
        GUI.Label(new Rect(rectVal.x + (float)(20 * mainMenu.mul), rectVal.y + (float)(15 * mainMenu.mul) - (float)((textHeight - 80 * mainMenu.mul) / 2), rectVal.width - (float)(40 * mainMenu.mul), (float)textHeight), this.messageConfirmTextString, mainMenu.middleAlignBigText);
        mainMenu.middleAlignBigText.wordWrap = false;
        // The first button is a full-width OK, or a 185-unit Cancel on the left; either one only
        // closes the window.
        if (GUI.Button(new Rect(rectVal.x + (float)(15 * mainMenu.mul), rectVal.y + rectVal.height - (float)(60 * mainMenu.mul) + (float)((textHeight - 80 * mainMenu.mul) / 2), this.messageBoxType != MSG_TYPE.OK ? (float)(185 * mainMenu.mul) : rectVal.width - (float)(30 * mainMenu.mul), (float)(45 * mainMenu.mul)), this.messageBoxType != MSG_TYPE.OK ? "Cancel" : "OK", mainMenu.buttonStyle))
            this.showMessageWindow = false;
        // The second button appears only for non-OK types and runs the stored callback.
        if (this.messageBoxType != MSG_TYPE.OK && GUI.Button(new Rect(rectVal.x + rectVal.width - (float)(199 * mainMenu.mul), rectVal.y + rectVal.height - (float)(60 * mainMenu.mul) + (float)((textHeight - 80 * mainMenu.mul) / 2), (float)(185 * mainMenu.mul), (float)(45 * mainMenu.mul)), this.messageBoxType != MSG_TYPE.YES_NO ? "Unlock NOW" : "Yes", mainMenu.buttonStyle))
        {
            // Invoke calls the method by name 0.01 s later, after the window has been hidden.
            this.Invoke(this.messageConfirmFunctionToCall_1, 0.01f);
            this.showMessageWindow = false;
        }
    }
    
    /// <summary>
    /// Called by name through Invoke from the unlock prompt.
    /// </summary>
    public virtual void callbackUnlockFullGame()
    {
    }
    
    /// <summary>
    /// Marks this version as rated before opening the store page, so askForRating stops asking for
    /// this version.
    /// </summary>
    public virtual void callbackRateGame()
    {
        PlayerPrefs.SetInt("userRated" + this.version, 1);
        Application.OpenURL("market://details?id=com.weltaria.Carrom3D");
    }
    
    /// <summary>
    /// The PURCHASE type gives Cancel and "Unlock NOW", and the latter invokes
    /// callbackUnlockFullGame.
    /// </summary>
    public virtual void askToUnlockFullGame()
    {
        this.messageConfirmTextString = "Complete previous levels to unlock this level.\nOr you can Unlock all levels right now if you want.";
        this.messageConfirmFunctionToCall_1 = "callbackUnlockFullGame";
        this.messageBoxType = MSG_TYPE.PURCHASE;
        this.showMessageWindow = true;
    }
    
    /// <summary>
    /// OK type draws no second button, so the stored callback name is never invoked from this
    /// message.
    /// </summary>
    public virtual void showUnlockLevelMsg()
    {
        this.messageConfirmTextString = "Complete previous levels to unlock this level.";
        this.messageBoxType = MSG_TYPE.OK;
        this.showMessageWindow = true;
    }
    
    /// <summary>
    /// Captions sit right-aligned in the left half and values left-aligned in the right half, lined
    /// up with matching blank lines. The shared leftAlignBigText alignment is changed for each
    /// label and set back to UpperLeft.
    /// </summary>
    public virtual void statsGui()
    {
        GUI.BeginGroup(new Rect((float)0, (float)(mainMenu.SCREEN_HEIGHT - 200 * mainMenu.mul >> 1), (float)mainMenu.SCREEN_WIDTH, (float)(200 * mainMenu.mul)));
        GUI.Box(new Rect((float)(-50 * mainMenu.mul), (float)0, (float)(mainMenu.SCREEN_WIDTH + 100 * mainMenu.mul), (float)(200 * mainMenu.mul)), string.Empty, mainMenu.windowStyle);
        mainMenu.leftAlignBigText.alignment = TextAnchor.MiddleRight;
        GUI.Label(new Rect((float)(50 * mainMenu.mul), (float)0, (float)(mainMenu.SCREEN_WIDTH >> 1), (float)(200 * mainMenu.mul)), "Time Trial Best Score :\n\nTotal Time Played :\n\nTotal Games Played :\n\nTotal Coins Pocketed :", mainMenu.leftAlignBigText);
        mainMenu.leftAlignBigText.alignment = TextAnchor.MiddleLeft;
        // A best score or play time of 0 or less shows "- -". Games played and coins pocketed
        // print as they are, including 0.
        GUI.Label(new Rect((float)((mainMenu.SCREEN_WIDTH >> 1) + 60 * mainMenu.mul), (float)0, (float)(mainMenu.SCREEN_WIDTH >> 1), (float)(200 * mainMenu.mul)), (mainMenu.bestTimeTrialScore <= 0 ? "- -" : (object)mainMenu.bestTimeTrialScore) + "\n\n" + (mainMenu.totalTimePlayed <= 0 ? "- -" : this.formatTime(mainMenu.totalTimePlayed)) + "\n\n" + mainMenu.totalGamesPlayed + "\n\n" + mainMenu.totalBallsPocketed, mainMenu.leftAlignBigText);
        mainMenu.leftAlignBigText.alignment = TextAnchor.UpperLeft;
        GUI.EndGroup();
        if (!GUI.Button(new Rect((float)(10 * mainMenu.mul), (float)(260 * mainMenu.mul), (float)(50 * mainMenu.mul), (float)(50 * mainMenu.mul)), string.Empty, this.backBtnStyle))
            return;
        this.curScreen = CUR_SCREEN.MAIN_MENU;
        this.nextGameNamePos = this.gameNameInPos;
    }
    
    /// <summary>
    /// The about text draws right-aligned through the shared big style, which is set back to
    /// UpperLeft afterwards.
    /// </summary>
    public virtual void aboutGui()
    {
        mainMenu.leftAlignBigText.alignment = TextAnchor.UpperRight;
        GUI.Label(new Rect((float)(-23 * mainMenu.mul), (float)(mainMenu.SCREEN_HEIGHT - 220 * mainMenu.mul >> 1), (float)mainMenu.SCREEN_WIDTH, (float)(220 * mainMenu.mul)), this.aboutTextString, mainMenu.leftAlignBigText);
        mainMenu.leftAlignBigText.alignment = TextAnchor.UpperLeft;
        // Alpha 0 makes a clickable but invisible button over the website line of the about text,
        // which opens the website.
        Color color = GUI.color;
        color.a = 0f;
        GUI.color = color;
        if (GUI.Button(new Rect((float)(mainMenu.SCREEN_WIDTH - 270 * mainMenu.mul), (float)(mainMenu.SCREEN_HEIGHT / 2 + 43 * mainMenu.mul), (float)(250 * mainMenu.mul), (float)(40 * mainMenu.mul)), string.Empty))
            Application.OpenURL("http://www.weltaria.example/");
        Color color3 = GUI.color;
        color3.a = 1f;
        GUI.color = color3;
        // Opens the game's store page, the same page callbackRateGame opens, without marking the
        // game as rated.
        if (GUI.Button(new Rect((float)(mainMenu.SCREEN_WIDTH - 193 * mainMenu.mul), this.backBtnRect.y - (float)(3 * mainMenu.mul), (float)(180 * mainMenu.mul), (float)this.BUTTON_H), "Rate this Game", mainMenu.buttonStyle))
            Application.OpenURL("market://details?id=com.weltaria.Carrom3D");
        // The two social buttons sit side by side, meeting at the centre of the screen.
        if (GUI.Button(new Rect((float)(mainMenu.SCREEN_WIDTH / 2) - (float)this.BUTTON_H, this.backBtnRect.y - (float)(3 * mainMenu.mul), (float)this.BUTTON_H, (float)this.BUTTON_H), string.Empty, this.facebookBtnStyle))
            Application.OpenURL("http://www.facebook.com/weltaria");
        if (GUI.Button(new Rect((float)(mainMenu.SCREEN_WIDTH / 2), this.backBtnRect.y - (float)(3 * mainMenu.mul), (float)this.BUTTON_H, (float)this.BUTTON_H), string.Empty, this.twitterBtnStyle))
            Application.OpenURL("http://twitter.com/weltaria");
        if (!GUI.Button(this.backButtonSmallRect, string.Empty, this.backBtnStyle))
            return;
        this.curScreen = CUR_SCREEN.MAIN_MENU;
    }
    
    /// <summary>
    /// While nothing is pressed, overscroll eases back: a scroll below 0 returns to 0 over 0.45 s,
    /// and one past the limit returns to the limit over 0.4 s.
    /// </summary>
    public virtual void instructionsGui()
    {
        if (!Input.GetMouseButton(0))
        {
            if (this.instructionsScrollVec.y < 0f)
            {
                this.instructionsScrollVec.y = Mathf.SmoothDamp(this.instructionsScrollVec.y, 0f, ref this.helpEaseVel, 0.45f);
            }
            else if (this.instructionsScrollVec.y > this.instructionsTextHeight - this.instScrollArea.y)
            {
                this.instructionsScrollVec.y = Mathf.SmoothDamp(this.instructionsScrollVec.y, (float)this.instructionsTextHeight - this.instScrollArea.y, ref this.helpEaseVel, 0.4f);
            }
        }
        GUI.Label(new Rect((float)(mainMenu.SCREEN_WIDTH - 460 * mainMenu.mul >> 1), (float)(10 * mainMenu.mul), (float)(460 * mainMenu.mul), (float)(300 * mainMenu.mul)), string.Empty, mainMenu.windowStyle);
        // The group clips the scrolled text to the 410 × 240 visible area at mul 1.
        GUI.BeginGroup(new Rect((float)(mainMenu.SCREEN_WIDTH - 400 * mainMenu.mul >> 1), (float)(40 * mainMenu.mul), this.instScrollArea.x, this.instScrollArea.y));
        // Section headings are drawn in orange at fixed offsets 0, 360 and 520 × mul in text
        // coordinates; the colour is set back to white because the style is shared.
        mainMenu.leftAlignBigText.normal.textColor = new Color(1f, 0.54f, 0f, 1f);
        GUI.Label(new Rect((float)0, 0 - this.instructionsScrollVec.y, this.instScrollArea.x - (float)(20 * mainMenu.mul), (float)(30 * mainMenu.mul)), "Time Trial", mainMenu.leftAlignBigText);
        GUI.Label(new Rect((float)0, (float)(360 * mainMenu.mul) - this.instructionsScrollVec.y, this.instScrollArea.x - (float)(20 * mainMenu.mul), (float)(30 * mainMenu.mul)), "Challenge Mode", mainMenu.leftAlignBigText);
        GUI.Label(new Rect((float)0, (float)(520 * mainMenu.mul) - this.instructionsScrollVec.y, this.instScrollArea.x - (float)(20 * mainMenu.mul), (float)(30 * mainMenu.mul)), "Pass And Play Mode", mainMenu.leftAlignBigText);
        mainMenu.leftAlignBigText.normal.textColor = Color.white;
        GUI.Label(new Rect((float)0, (float)(12 * mainMenu.mul) - this.instructionsScrollVec.y, this.instScrollArea.x - (float)(25 * mainMenu.mul), (float)this.instructionsTextHeight), this.instructionsTextString, mainMenu.instText);
        GUI.EndGroup();
        GUI.DrawTexture(new Rect((float)(mainMenu.SCREEN_WIDTH - 400 * mainMenu.mul >> 1) + this.instScrollArea.x - (float)(10 * mainMenu.mul), (float)(40 * mainMenu.mul), (float)(10 * mainMenu.mul), this.instScrollArea.y), this.scrollbarBack);
        // When the text is pulled past the top, the thumb stays at the top and shrinks by the
        // overscroll, down to 8 units at most 62 units in.
        if (this.instructionsScrollVec.y < -1f)
        {
            GUI.DrawTexture(new Rect((float)(mainMenu.SCREEN_WIDTH - 400 * mainMenu.mul >> 1) + this.instScrollArea.x - (float)(9 * mainMenu.mul), (float)(41 * mainMenu.mul), (float)(8 * mainMenu.mul), (float)(70 * mainMenu.mul) + Mathf.Clamp(this.instructionsScrollVec.y, (float)(-62 * mainMenu.mul), (float)0)), this.scrollbarFront);
        }
        else if (this.instructionsScrollVec.y > this.instructionsTextHeight - this.instScrollArea.y + 1f)
        {
            GUI.DrawTexture(new Rect((float)(mainMenu.SCREEN_WIDTH - 400 * mainMenu.mul >> 1) + this.instScrollArea.x - (float)(9 * mainMenu.mul), (float)(41 * mainMenu.mul) + (this.instScrollArea.y - (float)(72 * mainMenu.mul)) + Mathf.Clamp(this.instructionsScrollVec.y - ((float)this.instructionsTextHeight - this.instScrollArea.y), (float)0, (float)(62 * mainMenu.mul)), (float)(8 * mainMenu.mul), (float)(70 * mainMenu.mul) - Mathf.Clamp(this.instructionsScrollVec.y - ((float)this.instructionsTextHeight - this.instScrollArea.y), (float)0, (float)(62 * mainMenu.mul))), this.scrollbarFront);
        }
        else
        {
            // Otherwise the thumb's Y is 41 + 168 × scroll / 560 at mul 1, so a scroll of 280 puts
            // it at 125. At exactly 0 the inner division gives infinity and the offset comes out
            // 0.
            GUI.DrawTexture(new Rect((float)(mainMenu.SCREEN_WIDTH - 400 * mainMenu.mul >> 1) + this.instScrollArea.x - (float)(9 * mainMenu.mul), (float)(41 * mainMenu.mul) + (this.instScrollArea.y - (float)(72 * mainMenu.mul)) / (((float)this.instructionsTextHeight - this.instScrollArea.y) / this.instructionsScrollVec.y), (float)(8 * mainMenu.mul), (float)(70 * mainMenu.mul)), this.scrollbarFront);
        }
        if (!GUI.Button(this.backButtonSmallRect, string.Empty, this.backBtnStyle))
            return;
        this.curScreen = CUR_SCREEN.MAIN_MENU;
        this.nextGameNamePos = this.gameNameInPos;
    }
    
    /// <summary>
    /// Shared by level select and the rules screen. A press sets the reference points; a drag turns
    /// horizontal motion into page swipes and vertical motion into a scroll delta; after release
    /// the delta decays into momentum; finally the delta is added to the rules scroll.
    /// </summary>
    public virtual void handleTouchEvents()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Both references restart on a new press, so motion from an earlier touch does not
            // count.
            this.prevX = (int)Input.mousePosition.x;
            this.prevY = (int)Input.mousePosition.y;
            this.curY = this.prevY;
            this.curX = this.prevX;
            this.helpTopEase = false;
            this.helpBottomEase = false;
        }
        else if (Input.GetMouseButton(0))
        {
            this.curX = (int)Input.mousePosition.x;
            this.curY = (int)Input.mousePosition.y;
            this.helpTopEase = false;
            this.helpBottomEase = false;
            this.instructionsScrollVal = 0f;
            // A horizontal move of 60 screen pixels counts as one swipe: moving left gives LEFT,
            // the next page. The reference then moves forward, so a long drag can flip several
            // pages.
            if (this.prevX - this.curX >= 60)
            {
                this.dragDirection = DRAG.LEFT;
                this.prevX = this.curX;
            }
            else if (this.prevX - this.curX <= -60)
            {
                this.dragDirection = DRAG.RIGHT;
                this.prevX = this.curX;
            }
            else
            {
                this.dragDirection = DRAG.NONE;
            }
            // Input.mousePosition y grows upward, so dragging up gives a positive delta and
            // scrolls further into the text.
            if (this.curY > this.prevY)
            {
                this.instructionsScrollVal = (float)(this.curY - this.prevY);
                this.prevY = this.curY;
            }
            else if (this.curY < this.prevY)
            {
                this.instructionsScrollVal = (float)(this.curY - this.prevY);
                this.prevY = this.curY;
            }
        }
        // After release, the last delta decides the momentum direction when it is larger than 2 ×
        // mul in either direction; a smaller one is cleared, so the text stays where it was let go.
        if (!Input.GetMouseButton(0))
        {
            if (this.instructionsScrollVal > 2 * mul)
            {
                this.helpTopEase = false;
                this.helpBottomEase = true;
            }
            else if (this.instructionsScrollVal < -2 * mul)
            {
                this.helpTopEase = true;
                this.helpBottomEase = false;
            }
            // Momentum shrinks by a factor of 1.1 per call: 10, 9.09, 8.26 and so on. The sign
            // checks keep it from crossing zero.
            if (this.helpTopEase)
            {
                this.instructionsScrollVal /= 1.1f;
                if (this.instructionsScrollVal > 0)
                    this.instructionsScrollVal = 0f;
            }
            else if (this.helpBottomEase)
            {
                this.instructionsScrollVal /= 1.1f;
                if (this.instructionsScrollVal < 0)
                    this.instructionsScrollVal = 0f;
            }
            else
                this.instructionsScrollVal = 0f;
        }
        // Inside the limits the full delta applies. In overscroll only a third applies, which
        // gives resistance: a 9-pixel drag past the top moves 3.
        if (this.instructionsScrollVec.y >= 0 && this.instructionsScrollVec.y <= this.instructionsTextHeight - this.instScrollArea.y)
            this.instructionsScrollVec.y = this.instructionsScrollVec.y + this.instructionsScrollVal;
        else
            this.instructionsScrollVec.y = this.instructionsScrollVec.y + this.instructionsScrollVal / 3f;
    }
    
    /// <summary>
    /// Puts board2 or board1, depending on retinaDisplay, as the main texture of the first material
    /// on the object at "table/board".
    /// </summary>
    public virtual void changeTebleTexture()
    {
        if (mainMenu.retinaDisplay)
            ((Material)GameObject.Find("table/board").renderer.materials[0]).mainTexture = (Texture)Resources.Load("tableTex/board2");
        else
            ((Material)GameObject.Find("table/board").renderer.materials[0]).mainTexture = (Texture)Resources.Load("tableTex/board1");
    }
    
    /// <summary>
    /// Turns seconds into "h m s" text and leaves out zero parts. 3665 gives 1, 61 % 60 = 1 and 5,
    /// so "1h 1m 5s"; 3600 gives "1h "; 0 gives an empty string.
    /// </summary>
    public virtual string formatTime(int curTime)
    {
        int hours = curTime / 3600;
        int minutes = curTime / 60 % 60;
        int seconds = curTime % 60;
        return (hours <= 0 ? string.Empty : hours + "h ") + (minutes <= 0 ? string.Empty : minutes + "m ") + (seconds <= 0 ? string.Empty : seconds + "s");
    }
    
    /// <summary>
    /// Appends the rules paragraphs and the credits to the strings the constructor seeded. The text
    /// must fit within instructionsTextHeight, or its end can no longer be scrolled into view.
    /// </summary>
    public virtual void Main()
    {
        this.instructionsTextString += "Pot as many coins as you can before the time runs out.\n\n";
        this.instructionsTextString += "When you finish a rack within the time limit, you will get a new rack with 19 more coins to pot. For each coin potted you will get bonus time of 10. Multiplier is a number which depends upon the back to back (continuously potted) coins you pot between 1 to 6. Suppose you potted 4 coins at a time then your multiplier will be increased by 3. Then there is infinite possibility of multiplier number and it directly affects your final score.\n\n";
        this.instructionsTextString += "If you miss a shot then you will lose 0.2 from multiplier. If you pot the striker, you will loose 0.5 from multiplier.\n\n";
        this.instructionsTextString += "Every coin has its own score 250 and suppose your multiplier is 4 then you will get 1000 points. And if your multiplier is 1 then you will get 250 points. The main motto should be to achieve the highest number of multiplier, then you will get higher score with every pot.\n\n";
        this.instructionsTextString += "Potting the striker at any point of time will cause you 10 seconds loss from your whole time multiplied by the multiplier.\n\n";
        // Blank lines between sections leave room under the headings that instructionsGui draws at
        // fixed offsets 360 and 520 × mul.
        this.instructionsTextString += "\n\n";
        this.instructionsTextString += "In challenge mode the main motto is to pot only 'black coins', but there are also some white coins on the board. So be careful, if a single white coin is potted, then you will loose that board.\n\n";
        this.instructionsTextString += "When you complete a level, the next level is unlocked.\n\n";
        this.instructionsTextString += "If you pot the striker then you will loose the level.\n\n";
        this.instructionsTextString += "\n\n";
        this.instructionsTextString += "This is two player mode, where you can compete against your friend. Here you both have your own turn to pot the coins. Whoever starts the board have to pot the white coins and opponent has the black coins. And there is a single red queen, which is the most important part of this mode. To achieve queen you have to pot a consequent coin of yours. Otherwise queen will not be yours.\n\n";
        this.instructionsTextString += "Tips: Try to pot the queen as fast as you can, before your opponent gets the queen.\n\n";
        this.instructionsTextString += "And if you missed a shot the turn automatically goes to your opponent. And if you pot the striker then you have to give one of your coin back, and the turn will be switched.\n\n";
        this.instructionsTextString += "And if you pot all you coins before the queen, then you will loose the board.";
        // Credits follow the version line; the last line sits under the invisible website button
        // in aboutGui.
        this.aboutTextString += "Copyright © WeltaRia\n\nDeveloped by WeltaRia\nAlex Morgan\nJamie Morgan\n\n";
        this.aboutTextString += "Go to WeltaRia Website »";
    }
}
