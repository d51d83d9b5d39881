/*
 * Plays the finished game through its menu, pause, result and exit screens by way of the shared
 * GameTest harness. Each test runs script steps with Do, then checks panels with Active, labels
 * with Label, and game state, stored prefs and the call log. A result is given with "end", and the
 * rounds in this file pass, in order, a flag, kills, head shots, shots, hits and reward: a 1 in
 * the flag gives TIME UP, and the other five values show up in the labels.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of the finished game, driven through the example's scenes and actions.</summary>
public class JobTests : GameTest {
	[Fact]
	public void FirstStartShowsTheMenuAndLaterStartsAStoreScreen() {
		Assert.True(Active("MenuPanel"));
		Assert.Equal(GameState.MENU, GameR.gameState);
		Assert.Contains("ad: ShowMaskLogo()", Log);
		Do("scene UI2");
		Assert.False(Active("MenuPanel"));
		// After the menu, exactly one of the two store screens is active; the XOR fails when both
		// or neither are.
		Assert.True(Active("WeaponPanel") ^ Active("LevelPanel"));
		Assert.Equal(1, Count("ad: ShowFullScreenAd(10)"));
	}

	[Theory]
	[InlineData("PlayBtn", "ad: CloseMaskLogo()\nad: ShowFullScreenAd(15)", "LevelPanel")]
	[InlineData("ShopBtn", "ShopBtn", "ShopPanel")]
	[InlineData("SettingBtn", "ad: CloseMaskLogo()\nad: ShowFullScreenAd(18)", "SettingPanel")]
	[InlineData("MoreBtn", "ad: MoreGame()", "MenuPanel")]
	[InlineData("ShareBtn", "activity.ShareOther()", "MenuPanel")]
	[InlineData("RateBtn", "activity.rateGame()", "MenuPanel")]
	[InlineData("Game1", "ad: MoreGame()", "MenuPanel")]
	[InlineData("GetFreeCoin", "ad: ShowRewordAds()", "MenuPanel")]
	public void MenuButtonsDoTheirWorkAndClick(string button, string calls, string shown) {
		// Each row gives a button, the log text its click must write, and the panel left active.
		// The ShopBtn row only expects the button's own name in the log.
		Do("click " + button);
		Assert.Contains(calls, Log);
		Assert.True(Active(shown));
		Assert.EndsWith("sound: click", Log.Trim());
		// No ad is ever shown, so PlayBtn's AdMob check leaves the flag unset.
		Assert.False(Ads.bFirstShowed);
	}

	[Fact]
	public void ExitButtonAndEscapeRunTheExitFlow() {
		Do("click ExitBtn");
		// The first exit shows two ad networks, a separator marked 13, a full-screen ad and
		// ExitGame, in that order.
		Assert.Contains("ad: showChartboostOnly()\nad: showAdMobInterstitialOnly()\n----- 13\nad: ShowFullScreenAd(13)\nad: ExitGame()", Log);
		Assert.True(Active("ExitPanel"));
		// After Close, Escape runs the same tail, but it starts with showAllAds in place of the
		// two single-network calls.
		Do("click Close", "key Escape");
		Assert.Contains("ad: showAllAds()\n----- 13\nad: ShowFullScreenAd(13)\nad: ExitGame()", Log);
		Assert.True(Active("ExitPanel"));
	}

	[Fact]
	public void ExitPanelButtons() {
		Do("click ExitBtn", "click Rate", "click Game2");
		Assert.Contains("Rate\nactivity.rateGame()\nsound: click\nGame2\nad: MoreGame()\nsound: click", Log);
		// The state is forced to QGAMEOVER here so that the test can see Close put it back to
		// MENU.
		GameR.SetGameState(GameState.QGAMEOVER);
		Do("click Close");
		Assert.False(Active("ExitPanel"));
		Assert.Equal(GameState.MENU, GameR.gameState);
		Do("click ExitBtn", "click Exit");
		Assert.Contains("Application.Quit()", Log);
		// When Escape and Close are pressed after a lost round has gone back through MenuBtn, the
		// game state must stay as it was.
		Do("round BreakBomb 1 1", "end lose 0 0 0 0 0 0", "click MenuBtn", "wait 1");
		GameState before = GameR.gameState;
		Do("key Escape", "click Close");
		Assert.Equal(before, GameR.gameState);
	}

	[Fact]
	public void PauseFreezesTimeAndItsSlidersChangeTheSettingsStoredOnResume() {
		Do("round BreakBomb 1 1", "click PauseBtn");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(GameState.PAUSE, GameR.gameState);
		// The slider starts at 0.4 while its label reads 1. After the slides, the labels read 2.00
		// and 0.50.
		Assert.Equal(0.4f, GameObject.Find("Sensitivity").GetComponent<UISlider>().value, 4);
		Assert.Equal("1", Label("SensitivityValue").text);
		Do("slide Sensitivity 0.9", "slide SmoothSpeed 0.15");
		Assert.Equal("2.00", Label("SensitivityValue").text);
		Assert.Equal("0.50", Label("SmoothSpeedValue").text);
		// The stored sensitivity is still 1 while the panel is open. The new values are written
		// only when Resume is clicked.
		Assert.Equal(1f, PlayerPrefs.GetFloat("SensitivityValue", 1f));
		Do("click Resume");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(GameState.MENU, GameR.gameState);
		Assert.False(Active("PausePanel"));
		Assert.True(Active("HUD"));
		Assert.Equal(2f, PlayerPrefs.GetFloat("SensitivityValue"), 4);
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("SmoothSpeed"), 4);
	}

	[Fact]
	public void PauseExitAndResultMenuLoadUI2AfterTheProgressBarIgnoringClicks() {
		Do("round BreakBomb 1 1", "click PauseBtn", "click Exit");
		Assert.Equal(GameState.PROGRESS, GameR.gameState);
		Assert.True(Active("PauseProgress"));
		// A click on Resume during the progress bar changes nothing: the Round scene stays loaded
		// until the wait.
		Do("click Resume");
		Assert.DoesNotContain("hideAdmob", Log);
		Assert.Equal(Engine.SceneIndex(Scenes.Round), Application.loadedLevel);
		Do("wait 1");
		Assert.Equal(Engine.SceneIndex(Scenes.Menu), Application.loadedLevel);

		Do("round BreakBomb 1 1", "end lose 0 0 0 0 0 0", "click MenuBtn", "click RestartBtn");
		Assert.True(Active("OverProgress"));
		// Restarting from the result menu while the progress bar runs must not log the 17
		// separator.
		Assert.DoesNotContain("----- 17", Log);
		Do("wait 1");
		Assert.Equal(Engine.SceneIndex(Scenes.Menu), Application.loadedLevel);
		// In this test the menu scene is reached twice, once from pause and once from the result
		// menu, and after that YDCount is 2.
		Assert.Equal(2, PlayerPrefs.GetInt("YDCount"));
	}

	[Fact]
	public void GameOverShowsTheResultUnlocksTheNextLevelAndWearsTheGear() {
		// Here the round is won at level 1 with 8 hits from 10 shots, so level 2 opens. With gear
		// 2 1, both armor and gloves end at damage 0 and count 1.
		Do("gear 2 1", "round BreakBomb 1 1", "end win 0 5 2 10 8 100");
		Assert.Equal("YOU WIN!", Label("Result").text);
		Assert.Equal(Color.green, Label("Result").color);
		Assert.True(Active("NextLevelBtn"));
		Assert.Equal(2, GameR.modeManager.getBombBreakModeLevel(0));
		foreach (PropR prop in new PropR[] { GameR.propManager.getCurSelectedArmor(), GameR.propManager.getCurSelectedGloves() }) {
			Assert.Equal(0, prop.getDamage());
			Assert.Equal(1, prop.getCount());
		}

		Do("round HostageRescue 1 1", "end lose 1 0 0 0 0 0");
		Assert.Equal("TIME UP", Label("Result").text);
		Assert.Equal(Color.red, Label("Result").color);
		Assert.False(Active("NextLevelBtn"));
		Assert.Equal(1, GameR.modeManager.getHostageRescueModeLevel(0));

		// For a loss without the time-up flag, EliteMode shows YOU FAIL in gray.
		Do("round EliteMode 1 1", "end lose 0 0 0 0 0 0");
		Assert.Equal("YOU FAIL", Label("Result").text);
		Assert.Equal(Color.gray, Label("Result").color);
	}

	[Fact]
	public void ResultShowsTheFiguresStoresThemAndRevealsAStarASecond() {
		// The round waits 3 before it ends, so the Time label reads 3. The stars then show one per
		// second: none at first, Star1 after 1 second, and Star3 after 3.
		Do("round BreakBomb 1 1", "wait 3", "end win 0 5 2 10 8 100");
		Assert.Equal(new[] { "5", "2", "3", "100", "L1" }, new[] { Label("Kills").text, Label("HeadShots").text, Label("Time").text, Label("Reward").text, Label("Level").text });
		Assert.Equal(100, PlayerRManager.player.coins);
		Assert.Equal(5, PlayerPrefs.GetInt("KillCount"));
		Assert.Equal(2, BreakBombModeManager.curSelectLevel);
		Assert.Equal(3, GameR.modeManager.getStars(GameMode.BreakBomb, 0, 1));
		Assert.False(Active("Star1"));
		Do("wait 1");
		Assert.True(Active("Star1"));
		Assert.False(Active("Star2"));
		Do("wait 2");
		Assert.True(Active("Star3"));

		Do("round CompetitiveMode 2 1", "end win 0 4 1 10 8 50");
		// Coins add up across rounds, 100 + 50 = 150, and so does KillCount, 5 + 4 = 9.
		PlayerRManager.player.getCTJ(2);
		Assert.Equal(1, PlayerRManager.player.CWin);
		Assert.Equal(150, PlayerRManager.player.coins);
		Assert.Equal(9, PlayerPrefs.GetInt("KillCount"));
	}

	[Fact]
	public void ResultButtons() {
		Do("round BreakBomb 1 1", "end win 0 5 2 10 8 100", "click RankBtn", "click RateBtn", "click ShareBtn", "click Game1", "click GetFreeCoin");
		Assert.Contains("activity.showLeaderboardScore(2)\nactivity.rateGame()\nactivity.ShareOther()\nad: MoreGame()\nad: ShowRewordAds()", Log);
		Do("click NextLevelBtn");
		Assert.Contains("ad: ShowFullScreenAd(16)", Log);
		Assert.Equal(2, BreakBombModeManager.curSelectLevel);
		Do("end win 0 5 2 10 8 100", "click RestartBtn");
		Assert.Contains("ad: ShowFullScreenAd(17)", Log);
		// The win at level 2 moves the selection on, and RestartBtn steps it back, so the level
		// stays 2.
		Assert.Equal(2, BreakBombModeManager.curSelectLevel);
		Assert.False(Active("OverPanel"));
	}

	[Fact]
	public void AndroidBridgeCallsReachTheActivity() {
		U3dCallAndroid.ShowMoreGames();
		U3dCallAndroid.showRateGame();
		U3dCallAndroid.OpenExitDialog();
		// Second arguments 0, 3 and 4 select the leaderboard, achievements and events calls, in
		// that order in the log.
		U3dCallAndroid.ShowLeaderboardsRequested(5, 0);
		U3dCallAndroid.ShowLeaderboardsRequested(5, 3);
		U3dCallAndroid.ShowLeaderboardsRequested(5, 4);
		U3dCallAndroid.showQuests(7);
		Assert.EndsWith("activity.showMoreGame(False)\nactivity.showRateGame()\nactivity.openExitDialog()\nactivity.showLeaderboard()\n"
			+ "activity.showAchievements()\nactivity.showEvents()\nactivity.ShowQuests(7)\n", Log);
	}

	[Fact]
	public void SampleShowsItsHelpAndStatusText() {
		Do("scene Sample");
		BasicSample sample = GameObject.Find("Sample").GetComponent<BasicSample>();
		// The scene's text components must show the same strings the BasicSample component holds.
		Assert.Equal(sample.helpText, GameObject.Find("HelpText").GetComponent<Text>().text);
		Assert.Equal(sample.statusText, GameObject.Find("StatusText").GetComponent<Text>().text);
	}
}
