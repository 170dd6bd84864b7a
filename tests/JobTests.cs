/*
 * Each fact starts a new Game, which clears saved values and resets the scripts' statics. It feeds
 * player commands such as wait, click, drag, key, type, enter, exit and rest, then checks the
 * controls in Engine.Gui, objects found by name, saved PlayerPrefs and the printed "* " lines.
 * Helpers such as TimeTrial, TwoPlayers and Challenge return the same Game, so later commands keep
 * acting on the same run. Several tests call PlayerPrefs.SetInt after new Game and before Menu;
 * the clear has already happened by then, so the menu reads those values when it loads.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

/// <summary>One short test for each job of shared/JOBS.md, through the player.</summary>
public class JobTests
{
	[Fact]
	public void Job01_LogoFadesThenLoadsStartupAndMenu()
	{
		var game = new Game().Do("wait 0.1");
		Assert.Equal(0f, Control("logo").Alpha);
		game.Do("wait 1");
		Assert.True(Control("logo").Alpha >= 1f);
		Assert.False(Shows("Loading..."));
		game.Do("wait 3");
		Assert.True(Shows("Loading..."));
		game.Do("wait 0.7");
		// One Contains over both lines, with "\n" between them, checks that startup loads before
		// mainMenu and that nothing is printed in between.
		Assert.Contains("* scene loaded: startup\n* scene loaded: mainMenu", game.Output);
		Assert.Equal((1110, 640, 2, "2x/"), (mainMenu.SCREEN_WIDTH, mainMenu.SCREEN_HEIGHT, mainMenu.mul, mainMenu.resourcePrefix));
		Assert.All(new[] { "light", "Camera", "table", "camParentMainMenu", "music" }, name => Assert.NotNull(Obj(name)));
	}

	[Fact]
	public void Job02_MainMenuLoadsSavedValuesFliesInAndQuitsOnBack()
	{
		var game = new Game();
		// Saved music step 2 gives volume 0.5. Job03 shows step 4 giving 1, so each step adds a
		// quarter here.
		PlayerPrefs.SetInt("musicVol", 2);
		game.Menu();
		Assert.Equal(0.5f, Obj("music").audio.volume);
		Assert.All(new[] { "Time Trial", "Challenge Mode", "Pass & Play", "Settings", "Rules", "[gmgBtn_n]", "[infoBtn_n]", "[statsBtn]" },
			text => Assert.True(Shows(text)));
		// With precision 0, both values are rounded to whole pixels before they are compared.
		Assert.Equal(130, Control("Time Trial").Rect.y, 0);
		game.Do("wait 2");
		Assert.True(Obj("Camera").transform.localPosition.magnitude < 0.1f);
		game.Do("click 89 355");
		// Last holds only the output of the last command, so this shows the click itself opened
		// the address.
		Assert.Contains("* opened: market://search?q=", game.Last);
		game.Do("key Escape");
		Assert.Contains("* quit", game.Last);
	}

	[Fact]
	public void Job03_MenuSettingsSoundMusicPowderAndRestore()
	{
		var game = new Game().Menu().Do("click 890 455", "wait 1", "click 555 215");
		Assert.True(Shows("Sound FX:  OFF"));
		// The default of 1 passed to GetInt means only a saved 0 makes this pass, which proves the
		// toggle was stored.
		Assert.Equal(0, PlayerPrefs.GetInt("soundEnabled", 1));
		game.Do("click 555 305");
		Assert.True(Shows("Music: 100%"));
		Assert.Equal(1f, Obj("music").audio.volume);
		game.Do("click 555 305");
		// A second click on the music control wraps from 100% to step 0, and the audio source goes
		// silent with it.
		Assert.Equal((0, 0f), (PlayerPrefs.GetInt("musicVol", 3), Obj("music").audio.volume));
		game.Do("drag 380 455 745 455", "click 118 575");
		// A drag across the whole slider stores a powder amount of about 0.01, compared to three
		// decimals.
		Assert.Equal(0.01f, PlayerPrefs.GetFloat("powderAmount", 0), 3);
		// Reopening settings and clicking 930 575 brings back sound on, 75% music and a shown 0,
		// and the live music volume follows at 0.75.
		game.Do("click 890 455", "wait 1", "click 930 575");
		Assert.True(Shows("Sound FX:  ON") && Shows("Music: 75%") && Shows("0"));
		Assert.Equal(0.75f, Obj("music").audio.volume);
	}

	[Fact]
	public void Job04_LevelSelectPagesLocksAndStartsALevel()
	{
		var game = new Game();
		// Saved index 1 unlocks the first two levels. Only "1" and "2" get labels, so 13 of the 15
		// buttons on the page are plain.
		PlayerPrefs.SetInt("curChallengeLevel", 1);
		game.Menu().Do("click 890 255", "wait 1");
		Assert.True(Shows("1") && Shows("2"));
		Assert.Equal(13, Gui.Count(c => c.Text == "[challengeBtn_n]"));
		// By the grid formula in Game.Challenge, 553 204 is cell 2 (233 + 160 × 2, first row): the
		// third level, which is still locked.
		game.Do("click 553 204");
		Assert.True(Shows("Complete previous levels to unlock this level."));
		game.Do("click 555 355", "drag 900 300 800 300", "wait 1");
		// After the leftward drag, the second page shows a left arrow, no right arrow and no label
		// "1".
		Assert.True(Shows("[leftArrowBtn_n]") && !Shows("[rightArrowBtn_n]") && !Shows("1"));
		// 393 204 is cell 1 on page one, which is index 1. It loads the Level1 scene, while the
		// HUD counts from 1 and shows "2".
		game.Do("click 50 320", "wait 1", "click 393 204", "wait 1");
		Assert.Contains("* scene loaded: Level1", game.Output);
		Assert.Equal("2", Hud("Level"));
	}

	[Fact]
	public void Job05_PassAndPlayNames()
	{
		var game = new Game().Menu().Do("click 890 335", "click 288 209", "type Alexander The Great", "done");
		// "Alexander The Great" is cut to "Alexander ", 9 letters and a space, so a name keeps at
		// most 10 characters.
		Assert.Equal("Alexander ", mainMenu.player1String);
		game.Do("click 828 209", "type  ");
		// A second name typed as only a space counts as missing. The warning shows and Start Game
		// is disabled.
		Assert.True(Shows("Please enter both player names."));
		Assert.True(Control("Start Game").Disabled);
		game.Do("click 930 575");
		// Clicking Start Game while it is disabled loads no level.
		Assert.DoesNotContain("Level1", game.Last);
		game.Do("type Bo", "done", "click 930 575", "wait 0.1");
		Assert.Equal(("Alexander ", "Bo"), (PlayerPrefs.GetString("player1name", ""), PlayerPrefs.GetString("player2name", "")));
		Assert.Equal(GAME_MODE.TWO_PLAYER_15_BALL, mainMenu.gameMode);
		Assert.True(Shows("Alexander ") && Shows("Bo") && Shows("0 : 0"));
	}

	[Fact]
	public void Job06_StatsShowSavedValues()
	{
		var game = new Game();
		PlayerPrefs.SetInt("bestTimeTrialScore", 1500);
		PlayerPrefs.SetInt("totalTimePlayed", 3665);
		PlayerPrefs.SetInt("totalGamesPlayed", 4);
		PlayerPrefs.SetInt("totalBallsPocketed", 12);
		game.Menu().Do("click 90 540");
		// 3665 seconds is shown as 1h 1m 5s (3600 + 60 + 5). All four values share one label,
		// separated by blank lines.
		Assert.True(Shows("1500\n\n1h 1m 5s\n\n4\n\n12"));
		PlayerPrefs.SetInt("bestTimeTrialScore", 0);
		PlayerPrefs.SetInt("totalTimePlayed", 0);
		// A new Game clears every saved value, so this checks the screen with nothing saved: best
		// score and time show "- -" and the counts show 0.
		new Game().Menu().Do("click 90 540");
		Assert.True(Shows("- -\n\n- -\n\n0\n\n0"));
	}

	[Fact]
	public void Job07_AboutOpensItsAddresses()
	{
		var game = new Game().Menu().Do("click 89 445");
		Assert.StartsWith("v1.0.2\n\n", Gui.First(c => c.Kind == "Label").Text);
		game.Do("click 820 446", "click 904 569", "click 510 569", "click 600 569");
		var opened = game.Lines("* opened: ").ToList();
		// Four clicks open four different addresses, one of each kind listed below.
		Assert.Equal(4, opened.Distinct().Count());
		Assert.All(new[] { "http://www.", "market://details?id=", "facebook.com/", "twitter.com/" },
			kind => Assert.Contains(opened, line => line.Contains(kind)));
	}

	[Fact]
	public void Job08_RulesScrollWithMomentumAndEaseBack()
	{
		var game = new Game().Menu().Do("click 890 535", "wait 0.5");
		Assert.True(Shows("Time Trial"));
		// The text's y and the scrollbar thumb's y are taken before any drag, for comparison
		// afterwards.
		float top = RulesText.y, thumb = Control("scrollbar-front").Rect.y;
		// Dragging 150 pixels upward in 0.2 seconds moves the text up, and it keeps going after
		// release while the thumb moves down.
		game.Do("drag 500 400 500 250 0.2");
		float released = RulesText.y;
		Assert.True(released < top);
		game.Do("wait 0.5");
		Assert.True(RulesText.y < released);
		Assert.True(Control("scrollbar-front").Rect.y > thumb);
		// A downward drag past the top, followed by 2 seconds, eases the text back to its starting
		// y.
		game.Do("drag 500 200 500 600 0.2", "wait 2");
		Assert.Equal(top, RulesText.y, 0);
	}

	[Fact]
	public void Job09_RatingPromptAfterTheFirstLaunch()
	{
		int seed = 0;
		while (new System.Random(seed).Next(0, 20) != 10) seed++;
		UnityEngine.Random.source = new System.Random(seed);
		new Game().Menu();
		// Without firstStartDone, the same random value brings no prompt.
		Assert.False(Shows("Yes"));
		UnityEngine.Random.source = new System.Random(seed);
		var game = new Game();
		PlayerPrefs.SetInt("firstStartDone", 1);
		game.Menu();
		Assert.Contains(Gui, c => c.Text.StartsWith("If you like "));
		game.Do("click 740 369", "wait 0.1");
		Assert.Contains("* opened: market://details?id=", game.Output);
		// The saved key ends with the version v1.0.2 that Job07 finds in the about text.
		Assert.Equal(1, PlayerPrefs.GetInt("userRatedv1.0.2"));
		game.Do("wait 1");
		Assert.True(Shows("Time Trial"));
	}

	[Fact]
	public void Job10_DragAndAxesTurnTheCueAndTiltTheCamera()
	{
		var game = new Game().TimeTrial().Do("wait 1");
		Transform cue = Obj("cue").transform, camParent = Obj("cameraParent").transform;
		// Dragging 100 pixels right in 0.1 seconds turns the cue between 0 and 90 degrees, and it
		// keeps turning after release.
		game.Do("drag 300 300 400 300 0.1");
		float released = cue.eulerAngles.y;
		Assert.True(released > 0 && released < 90);
		game.Do("wait 0.5");
		Assert.True(cue.eulerAngles.y > released);
		game.Do("drag 300 300 300 100 0.2", "wait 1");
		// An upward drag of 200 pixels settles the camera tilt at 20 degrees; holding Vertical at
		// 1 for 3 seconds then brings it to 80.
		Assert.Equal(20f, camParent.eulerAngles.x, 0);
		game.Do("axis Vertical 1 3");
		Assert.Equal(80f, camParent.eulerAngles.x, 0);
		float before = cue.eulerAngles.y;
		game.Do("axis Horizontal -1 0.5");
		// Horizontal at -1 for half a second turns the cue back 14.4 degrees.
		Assert.Equal(before - 14.4f, cue.eulerAngles.y, 0);
		// The camera parent follows the striker's x to one decimal.
		Assert.Equal(Obj("gola").transform.position.x, camParent.position.x, 1);
	}

	[Fact]
	public void Job11_BallInHandSlidesTheStriker()
	{
		new Game().TimeTrial().Do("wait 1");
		GameObject indicator = GameObject.Find("ballInHandIndicator");
		// The indicator appears only once the pointer is held on the striker at 555 387.
		Assert.Null(indicator);
		Hold(555, 387);
		indicator = GameObject.Find("ballInHandIndicator");
		Assert.NotNull(indicator);
		// Ten one-frame holds, each 10 pixels further left, end 100 pixels left and slide the
		// striker to x = 1.
		for (int i = 1; i <= 10; i++) Hold(555 - 10 * i, 387);
		Assert.Equal(1f, Obj("gola").transform.position.x, 1);
		Assert.Equal(1f, indicator.transform.position.x, 1);
		float spin = indicator.transform.localRotation.eulerAngles.y, size = indicator.transform.localScale.x;
		Engine.SetAxis("Horizontal", -1, 1);
		// With Horizontal at -1 for one second, 60 held frames carry the striker to x = -8.4, and
		// the indicator spins and changes size meanwhile.
		for (int i = 0; i < 60; i++) Hold(455, 387);
		Assert.Equal(-8.4f, Obj("gola").transform.position.x, 1);
		Assert.NotEqual(spin, indicator.transform.localRotation.eulerAngles.y);
		Assert.NotEqual(size, indicator.transform.localScale.x);
		Hold(455, 387, false);
		Assert.Null(GameObject.Find("ballInHandIndicator"));
	}

	[Fact]
	public void Job12_CoinOnTheStrikerBlocksTheStrike()
	{
		// The board and coins 12 and 13 enter the striker's error trigger. Only the board never
		// exits, yet the strike button comes back, so the board does not block.
		var game = new Game().TimeTrial().Do("enter table/board gola/golaError", "enter 12 gola/golaError", "enter 13 gola/golaError", "wait 0.1");
		Assert.True(Control("[strikeBtn_n]").Disabled);
		Assert.True(Shown("gola/golaError"));
		float alpha = Obj("gola/golaError").renderer.material.color.a;
		game.Do("wait 0.05", "click 1060 590");
		// A different alpha 0.05 seconds later shows that the error marker changes while it is
		// shown. The strike click plays no hit sound.
		Assert.NotEqual(alpha, Obj("gola/golaError").renderer.material.color.a);
		Assert.DoesNotContain("cueball-hit", game.Output);
		game.Do("exit 12 gola/golaError");
		// One coin still on the striker keeps the strike blocked.
		Assert.True(Control("[strikeBtn_n]").Disabled);
		game.Do("exit 13 gola/golaError");
		Assert.False(Control("[strikeBtn_n]").Disabled);
		Assert.False(Shown("gola/golaError"));
	}

	[Fact]
	public void Job13_PowerMeterAndStrike()
	{
		var game = new Game().TimeTrial();
		Hold(1060, 300);
		// Pressing at 1060 300 and holding at 1060 536 fills the meter to 100%. After release only
		// "100" is left.
		Hold(1060, 536);
		Assert.True(Shows("100%"));
		Hold(1060, 536, false);
		Assert.False(Shows("100%"));
		Assert.True(Shows("100"));
		game.Strike();
		// A full-power strike gives the striker a z velocity of 96.
		Assert.Equal(96f, Obj("gola").rigidbody.velocity.z, 1);
		Assert.Contains("* sound: cueball-hit from gola", game.Output);
	}

	[Fact]
	public void Job14_GuideLineFollowsTheCueToTheFirstCoin()
	{
		var game = new Game().TimeTrial().Do("drag 555 387 435 387", "wait 0.1");
		Transform line = Obj("ballLine").transform;
		// Expected length: twice (9.5 − 1.6 − 0.75) = 2 × 7.15 = 14.3, where 9.5 is the striker's
		// starting z seen in Job15.
		Assert.Equal(2 * (9.5f - 1.6f - 0.75f), line.localScale.y, 1);
		Assert.Equal(0f, line.position.x, 1);
		// The control at 50 490 toggles the guide line, so two clicks hide it and then show it
		// again.
		game.Do("click 50 490");
		Assert.False(Shown("ballLine"));
		game.Do("click 50 490");
		Assert.True(Shown("ballLine"));
	}

	[Fact]
	public void Job15_TurnEndPassesTheTurnAndReturnsTheStriker()
	{
		var game = new Game().TwoPlayers().Strike();
		Obj("gola").rigidbody.velocity = Vector3.zero;
		Obj("5").rigidbody.velocity = new Vector3(1, 0, 0);
		game.Do("wait 0.1");
		// Player A keeps full alpha while coin 5 still moves, so the turn cannot end until
		// everything rests.
		Assert.Equal(1f, Control("Player A").Alpha);
		game.Do("rest", "wait 0.1");
		Assert.Equal(0.4f, Control("Player A").Alpha);
		// After the rest, A dims to 0.4, the striker returns to z 9.5 and the cue to 180 degrees.
		Assert.Equal((9.5f, 180f), (Obj("gola").transform.position.z, Obj("cue").transform.eulerAngles.y));
		game.Strike().Pot(19).Do("rest", "wait 0.1").Turn();
		// Coin 19 was potted and then followed by a turn that pocketed nothing. It is back in view
		// at the origin, and the striker now starts at z −9.5.
		Assert.True(Shown("19"));
		Assert.Equal(Vector3.zero, Obj("19").transform.position);
		Assert.Equal(-9.5f, Obj("gola").transform.position.z);
	}

	[Fact]
	public void Job16_PocketingACoinInEachMode()
	{
		var game = new Game().TimeTrial().Pot(12);
		// A pot before any strike scores nothing.
		Assert.Equal("0", Hud("Score"));
		game.Strike().Pot(12);
		Assert.Equal(("250", "04:08"), (Hud("Score"), Hud("Time ")));
		Assert.True(Shows("2"));
		Assert.False(Shown("12"));
		// Only the pot after the strike is counted, both in score and in the saved total.
		Assert.Equal(1, PlayerPrefs.GetInt("totalBallsPocketed"));
		Assert.Contains("* sound: ball-pocket", game.Output);
		new Game().Challenge(0).Strike().Pot(10, 11);
		// In level index 0, pocketing 10 and 11 does not complete the challenge.
		Assert.False(Shows("challengeComlplete"));
		new Game().Challenge(1).Strike().Pot(1);
		// In level index 1, pocketing coin 1 ends the game.
		Assert.True(Shows("gameOverText"));
		new Game().TwoPlayers().Strike().Pot(1, 10);
		Assert.Equal(2, Gui.Count(c => c.Text == "1" || c.Text == "2"));
	}

	[Fact]
	public void Job17_PocketingTheStrikerInEachMode()
	{
		// Pocketing the striker ends a challenge game, and the pocket sound comes from that same
		// command.
		var game = new Game().Challenge(0).Strike().Do("enter gola holesTrigger");
		Assert.True(Shows("gameOverText"));
		Assert.Contains("* sound: ball-pocket from gola", game.Last);
		game = new Game().TwoPlayers().Turn(2).Strike().Do("enter gola holesTrigger", "wait 0.5");
		// In two-player mode the foul also brings back coin 2, potted in the previous turn, and
		// passes the turn.
		Assert.True(Shows("FOUL\nStriker Pocketed"));
		Assert.True(Shown("2"));
		Assert.Equal(0.4f, Control("Player A").Alpha);
		game = new Game().TimeTrial().Turn(3, 4).Turn().Turn(5, 6).Strike();
		int before = Seconds(Hud("Time "));
		game.Do("enter gola holesTrigger");
		// 2x, less 0.5 for the striker, less 0.2 as the turn then ends with nothing potted
		Assert.Equal("1.3x", Hud("Multiplier "));
		// The clock is read just before the striker goes in. The range allows for a tick between
		// the two readings.
		Assert.InRange(before - Seconds(Hud("Time ")), 10, 11);
	}

	[Fact]
	public void Job18_TimeTrialClockGameOverAndSavedStats()
	{
		var game = new Game().TimeTrial().Turn(5).Do("wait 240");
		// After 240 more seconds the clock text is red (r 1, g 0.1).
		Assert.Equal((1f, 0.1f), (HudControl("Time ").TextColor.r, HudControl("Time ").TextColor.g));
		game.Do("wait 10");
		Assert.True(Shows("Your Score\n250"));
		Assert.Equal((250, 1), (PlayerPrefs.GetInt("bestTimeTrialScore"), PlayerPrefs.GetInt("totalGamesPlayed")));
		// At least 249 seconds are counted as played, covering the waits of this run.
		Assert.True(PlayerPrefs.GetInt("totalTimePlayed") >= 249);
		game.Do("click 555 430", "wait 0.5");
		// Restarting with 555 430 resets the score to 0, and the clock shows 03:59 half a second
		// later.
		Assert.Equal(("0", "03:59"), (Hud("Score"), Hud("Time ")));
		game.Do("wait 240", "click 555 530");
		Assert.Contains("* scene loaded: mainMenu", game.Last);
	}

	[Fact]
	public void Job19_ChallengeLevelLayoutWinAndNextLevel()
	{
		var game = new Game().Challenge(2);
		// Level index 2 shows seven of coins 10 to 18, places coin 2 at (−7, 0, 7) and hides coin
		// 4.
		Assert.Equal(7, Enumerable.Range(10, 9).Count(c => Shown("" + c)));
		Assert.Equal(new Vector3(-7, 0, 7), Obj("2").transform.position);
		Assert.False(Shown("4"));
		game.Strike().Pot(10, 11, 12, 13, 14, 15, 16).Do("wait 1");
		Assert.True(Shows("challengeComlplete"));
		// Winning saves the next index, 3. The next level's HUD counts from 1 and shows "4".
		Assert.Equal(3, PlayerPrefs.GetInt("curChallengeLevel"));
		game.Do("click 555 350", "wait 1");
		Assert.Equal("4", Hud("Level"));
		// The next level is played through pots of 10 to 18, then 555 490 returns to the menu.
		game.Strike().Pot(10, 11, 12, 13, 14, 15, 16, 17, 18).Do("click 555 490");
		Assert.Contains("* scene loaded: mainMenu", game.Last);
	}

	[Fact]
	public void Job20_PassAndPlayWinnerAndPlayAgain()
	{
		// Player A's first turn pots 19 and 1, and the second pots 2 to 9, which wins the match.
		var game = new Game().TwoPlayers().Turn(19, 1).Turn(2, 3, 4, 5, 6, 7, 8, 9);
		Assert.True(Shows("Player A is the Winner"));
		game.Do("click 555 430", "wait 0.5");
		// Play again keeps the match score at 1 : 0 and brings all 19 coins back.
		Assert.True(Shows("1 : 0"));
		Assert.All(Enumerable.Range(1, 19), c => Assert.True(Shown("" + c)));
		game.Turn(10, 11, 12, 13, 14, 15, 16, 17, 18);
		Assert.True(Shows("Player A is the Winner"));
		game.Do("click 555 530");
		Assert.Contains("* scene loaded: mainMenu", game.Last);
	}

	[Fact]
	public void Job21_PauseSettingsAndQuit()
	{
		var game = new Game().TimeTrial().Do("click 50 590", "wait 5");
		Assert.True(Shows("Game Paused"));
		Assert.Equal(0f, Time.timeScale);
		// Game time stops at time scale 0, so 5 seconds of waiting leave timeSinceLevelLoad under
		// 2.
		Assert.True(Time.timeSinceLevelLoad < 2);
		game.Do("click 555 210", "wait 1");
		Assert.False(Shows("Game Paused"));
		Assert.Equal(1f, Time.timeScale);
		// The "pause" and "resume" commands, with no click, bring up the pause menu by themselves.
		game.Do("pause", "resume", "wait 1");
		Assert.True(Shows("Game Paused"));
		game.Do("click 555 210", "wait 1", "key Escape", "wait 1", "click 555 310", "click 555 305");
		// In game, music step 4 gives 4 / 20 = 0.2 rather than the menu's 1.
		Assert.Equal(4 / 20f, Obj("music").audio.volume);
		game.Do("drag 380 455 745 455", "click 118 575", "wait 0.1");
		Assert.Equal(0.01f, PlayerPrefs.GetFloat("powderAmount", 0), 3);
		game.Do("click 555 410", "click 715 375", "wait 2");
		Assert.True(Shows("Time Trial"));
		// Quitting through 555 410 and 715 375 counts the game, and its few seconds, in the saved
		// stats.
		Assert.Equal(1, PlayerPrefs.GetInt("totalGamesPlayed"));
		Assert.InRange(PlayerPrefs.GetInt("totalTimePlayed"), 1, 4);
	}

	[Fact]
	public void Job22_AlertsSlideInAndGo()
	{
		var game = new Game().TwoPlayers().Strike().Do("enter gola holesTrigger", "wait 2");
		// After 2 seconds the foul alert has slid in to y 200. Two seconds later it has gone.
		Assert.Equal(200, Control("FOUL\nStriker Pocketed").Rect.y, 0);
		game.Do("wait 2");
		Assert.False(Shows("FOUL\nStriker Pocketed"));
		game.Do("rest", "wait 0.1").Strike().Do("enter gola holesTrigger", "wait 1");
		Assert.True(Shows("FOUL\nStriker Pocketed"));
		// Clicking 555 230 dismisses a shown alert early.
		game.Do("click 555 230", "wait 1");
		Assert.False(Shows("FOUL\nStriker Pocketed"));
	}

	[Fact]
	public void Job23_PocketsPullSlowPiecesDown()
	{
		// Coin 7 is at rest when it enters a pocket and is pulled straight down at 15. The
		// striker, moving at full power, keeps its z velocity of 96.
		new Game().TimeTrial().Do("drag 1060 200 1060 536").Strike().Do("enter 7 pocket1", "enter gola pocket2");
		Assert.Equal(new Vector3(0, -15, 0), Obj("7").rigidbody.velocity);
		Assert.Equal(96f, Obj("gola").rigidbody.velocity.z, 1);
	}

	[Fact]
	public void Job24_MovingCoinsSoundWhenTheyMeet()
	{
		var game = new Game().TimeTrial().Strike().Do("collide gola 12", "wait 0.3", "collide 12 13", "collide gola 12");
		// Only one of the three collisions plays a hit sound.
		Assert.Single(game.Lines("* sound: ball-hit-"));
		mainMenu.soundEnabled = false;
		// With soundEnabled false, a further collision adds no sound line.
		game.Do("wait 0.3", "collide gola 13");
		Assert.Single(game.Lines("* sound: ball-hit-"));
	}
}
