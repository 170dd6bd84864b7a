/*
 * Drives the game through a scripted Game helper and checks its rules by what the player sees: HUD
 * text, shown objects, sounds in the output log and values saved in PlayerPrefs. Each test builds
 * a new Game, picks a mode, then chains Turn, Strike, Pot and Do steps, where Do takes text
 * commands such as clicks, drags, keys and waits. The static import of Game lets the checks call
 * its static members without a prefix. Only the last menu test keeps saved values into a second
 * Game, to check what the next start restores.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

/// <summary>The rules that the jobs rest on, each through the player.</summary>
public class TimeTrialRules
{
	[Fact]
	public void MultiplierFollowsRunsAndMissesAndScoresEachCoin()
	{
		// An empty Turn is a shot that pots nothing, so the asserts pin the multiplier after each
		// miss: 1.1x after one coin and a miss, then 1x after a second miss.
		var game = new Game().TimeTrial().Turn(1).Turn();
		Assert.Equal("1.1x", Hud("Multiplier "));
		game.Turn();
		Assert.Equal("1x", Hud("Multiplier "));
		// Three coins and a miss give 3x with the score at 1000. The next miss lowers it to 2.8x,
		// and coin 5 adds 700 to reach 1700.
		game.Turn(2, 3, 4).Turn();
		Assert.Equal(("3x", "1000"), (Hud("Multiplier "), Hud("Score")));
		game.Turn();
		Assert.Equal("2.8x", Hud("Multiplier "));
		game.Turn(5);
		Assert.Equal("1700", Hud("Score"));
		game.Turn();
		Assert.Equal("2.9x", Hud("Multiplier "));
	}

	[Fact]
	public void RunPastFiveCoinsScoresEachCoinAndAddsItsCountAtOnce()
	{
		// Coins 6 and 7 go down in the same shot after five earlier ones, so seven pocket sounds
		// are expected in the output.
		var game = new Game().TimeTrial().Turn(1, 2, 3, 4, 5).Strike().Pot(6, 7);
		Assert.Equal("1750", Hud("Score"));
		Assert.Equal(7, game.Lines("* sound: ball-pocket").Count());
		Assert.Equal(6, Gui.Count(c => c.Kind == "Texture" && c.Text == "1"));
		// After the rest the multiplier reads 8x and no "1" is shown any more.
		game.Do("rest", "wait 0.1");
		Assert.Equal("8x", Hud("Multiplier "));
		Assert.False(Shows("1"));
	}

	[Fact]
	public void NewRackAfterAllNineteenCoins()
	{
		var game = new Game().TimeTrial();
		// Pots three coins per turn: c runs 1, 4, 7, 10, 13, 16, 19, and at c = 19 Min(3, 20 - 19)
		// gives a last turn with coin 19 alone.
		for (int c = 1; c <= 19; c += 3) game.Turn(Enumerable.Range(c, System.Math.Min(3, 20 - c)).ToArray());
		game.Do("wait 0.5");
		Assert.All(Enumerable.Range(1, 19), c => Assert.True(Shown("" + c)));
		// Coin 19 is back at the origin after the new rack.
		Assert.Equal(new Vector3(0, 0, 0), Obj("19").transform.position);
		// All 19 coins are counted as pocketed, but no game is counted as played.
		Assert.Equal((19, 0), (PlayerPrefs.GetInt("totalBallsPocketed"), PlayerPrefs.GetInt("totalGamesPlayed")));
	}

	[Fact]
	public void BestScoreIsSavedOnlyWhenHigher()
	{
		var game = new Game();
		PlayerPrefs.SetInt("bestTimeTrialScore", 10000);
		// The trial ends with 250 points, below the stored 10000, so the stored best must stay.
		game.TimeTrial().Turn(1).Do("wait 250");
		Assert.True(Shows("Your Score\n250"));
		Assert.Equal(10000, PlayerPrefs.GetInt("bestTimeTrialScore"));
	}
}

public class ChallengeRules
{
	[Fact]
	public void NextLevelIsSavedOnlyWhenHigher()
	{
		var game = new Game();
		PlayerPrefs.SetInt("curChallengeLevel", 5);
		// The saved level is set to 5 before the run, and it must still be 5 after the completed
		// level.
		game.Menu().Do("click 890 255", "wait 1", "click 233 204", "wait 1").Strike().Pot(10, 11, 12).Do("wait 1");
		Assert.True(Shows("challengeComlplete"));
		Assert.Equal(5, PlayerPrefs.GetInt("curChallengeLevel"));
		game.Do("click 555 350", "wait 1");
		Assert.Equal("2", Hud("Level"));
	}

	[Fact]
	public void SecondToLastLevelLeadsToTheLastWhichStaysTheLast()
	{
		// After completing the level opened by Challenge(28) and moving on, the HUD reads 30,
		// while the level saved at the end is 29.
		var game = new Game().Challenge(28).Strike().Pot(10, 11, 12, 13, 14, 15, 16, 17).Do("wait 1", "click 555 350", "wait 1");
		Assert.Equal("30", Hud("Level"));
		game.Strike().Pot(10, 11, 12, 13, 14, 15, 16, 17, 18).Do("wait 1");
		Assert.True(Shows("challengeComlplete"));
		Assert.False(Shows("Next Level"));
		Assert.Equal((29, 29), (mainMenu.curChallengeLevel, PlayerPrefs.GetInt("curChallengeLevel")));
	}
}

public class TwoPlayerRules
{
	/// <summary>
	/// The Player A label's alpha marks whose turn it is: 1f while it is A's turn, 0.4f while it is
	/// not.
	/// </summary>
	static float TurnOfA => Control("Player A").Alpha;

	[Fact]
	public void TurnStaysAfterOwnCoinAndPassesAfterTheOpponents()
	{
		var game = new Game().TwoPlayers().Turn(1);
		Assert.Equal(1f, TurnOfA);
		game.Turn(10);
		Assert.Equal(0.4f, TurnOfA);
		game.Turn(11);
		Assert.Equal(0.4f, TurnOfA);
		// After the turn passes, the striker "gola" is expected at z 9.5.
		Assert.Equal(9.5f, Obj("gola").transform.position.z);
	}

	[Fact]
	public void QueenIsKeptWhenCoveredOnTheNextShot()
	{
		var game = new Game().TwoPlayers().Turn(19);
		Assert.Equal(1f, TurnOfA);
		game.Turn(1).Turn();
		Assert.False(Shown("19"));
		Assert.Equal(2, Gui.Count(c => c.Text == "1" || c.Text == "3"));
	}

	[Fact]
	public void QueenReturnsWhenCoveredWithTheOpponentsCoin()
	{
		// Coin 10 covers the queen in the opponent's turn, so the queen is shown again and the
		// turn passes.
		new Game().TwoPlayers().Turn(19).Turn(10);
		Assert.True(Shown("19"));
		Assert.Equal(0.4f, TurnOfA);
	}

	[Fact]
	public void StrikerFoulGivesBackTheLastOwnCoin()
	{
		// The striker entering holesTrigger is the foul. Coin 2, the last one potted, comes back
		// at the origin, while coin 1 stays down.
		new Game().TwoPlayers().Turn(1, 2).Strike().Do("enter gola holesTrigger", "rest", "wait 0.1");
		Assert.True(Shown("2") && !Shown("1"));
		Assert.Equal(Vector3.zero, Obj("2").transform.position);
		Assert.Equal(0.4f, TurnOfA);
	}

	[Fact]
	public void WinnerByColourWithAndWithoutTheQueen()
	{
		new Game().TwoPlayers().Turn(1, 2, 3, 4, 5, 6, 7, 8, 9);
		Assert.True(Shows("Player B is the Winner"));
		var game = new Game().TwoPlayers().Turn(19, 1).Turn(10, 11, 12, 13, 14, 15, 16, 17, 18);
		Assert.True(Shows("Player B is the Winner"));
		// The click is expected to bring up the tally "0 : 1".
		game.Do("click 555 430", "wait 0.5");
		Assert.True(Shows("0 : 1"));
	}
}

public class MenuRules
{
	[Fact]
	public void TimesAreFormattedForStatsAndTheClock()
	{
		var game = new Game().Menu();
		var menu = (mainMenu)Obj("mainMenu").GetComponent("mainMenu");
		// formatTime(3600) gives "1h ", 61 gives "1m 1s", and 0 gives an empty string.
		Assert.Equal(("1h ", "1m 1s", ""), (menu.formatTime(3600), menu.formatTime(61), menu.formatTime(0)));
		game.Do("click 890 175", "wait 0.1");
		var striker = (ballScript)Obj("gola").GetComponent("ballScript");
		// 605 seconds is 10 * 60 + 5, so it shows as "10:05", and 9 is zero-padded to "00:09".
		Assert.Equal(("10:05", "00:09"), (striker.convertTime(605), striker.convertTime(9)));
	}

	[Fact]
	public void LevelPagesStopAtTheirEnds()
	{
		var game = new Game().Menu().Do("click 890 255", "wait 1", "drag 500 300 700 300", "wait 1");
		Assert.True(Shows("1") && !Shows("[leftArrowBtn_n]"));
		game.Do("drag 700 300 300 300 0.5", "wait 1", "drag 700 300 500 300", "wait 1");
		Assert.False(Shows("[rightArrowBtn_n]"));
		Assert.True(Shows("[leftArrowBtn_n]"));
		// The last page shows 15 challenge buttons.
		Assert.Equal(15, Gui.Count(c => c.Text == "[challengeBtn_n]"));
	}

	[Fact]
	public void RulesScrollRestsAfterASlowDragAndStopsAtTheEndOfTheText()
	{
		var game = new Game().Menu().Do("click 890 535", "wait 0.5", "drag 555 500 555 400 0.5", "wait 2");
		Assert.Equal(4, RulesText.y, 0);
		for (int i = 0; i < 6; i++) game.Do("drag 500 550 500 100 0.2");
		game.Do("wait 3");
		// At the end of the text the rules y rests at 104 - 1120 = -1016.
		Assert.Equal(104 - 1120, RulesText.y, 0);
		Assert.InRange(Control("scrollbar-front").Rect.y, 410, 420);
	}

	[Fact]
	public void BackKeyOnEachScreenReturnsToTheMenu()
	{
		var game = new Game().Menu();
		// Opens six screens in turn, and Escape on each must bring back the menu.
		foreach (string button in new[] { "890 255", "890 335", "90 540", "89 445", "890 535", "890 455" })
		{
			game.Do("click " + button, "wait 1", "key Escape", "wait 2");
			Assert.True(Shows("Time Trial"));
		}
		Assert.True(PlayerPrefs.HasKey("powderAmount"));
		// Escape must never quit from these screens.
		Assert.DoesNotContain("* quit", game.Output);
	}

	[Fact]
	public void SoundAndMusicAreRestoredOnTheNextStart()
	{
		// Sets the sound and music options in one run, so the second Game, which keeps saved
		// values, can check that they come back.
		new Game().Menu().Do("click 890 455", "wait 1", "click 555 215", "click 555 305", "click 555 305", "click 555 305");
		UnityEngine.Random.source = new System.Random(0); // its first draw, 14, asks for no rating
		new Game(keepSaved: true).Menu().Do("click 890 455", "wait 1");
		Assert.True(Shows("Sound FX:  OFF") && Shows("Music: 25%"));
		Assert.Equal(0.25f, Obj("music").audio.volume);
		Assert.False(mainMenu.soundEnabled);
	}
}
