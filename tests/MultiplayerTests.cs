/*
 * Drives the multiplayer scene through the scripts on its main camera. Each test starts a fresh
 * game, loads the scene, sets the player count and steps one frame, then runs simulated time and
 * checks labels, PlayerPrefs, the camera's transform and the captured output. Camera tests cover
 * normal, high, fever and added speed, the slow-down, a stop item, the turn into a match and the
 * move home. Score tests cover the clock, the ranking slots, best times and the coin bonus for
 * each place.
 */
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Multiplayer;
using Xunit;

public class MultiplayerTests {
	StringWriter output;
	Transform main;
	ScoreControl score;
	GameControl game;
	Multiplayer.CameraControl camera;

	void StartMatch(int players, string prefs = "") {
		output = Game.Start(prefs);
		Application.LoadLevel("MainMultiplayer");
		main = GameObject.Find("Main Camera").transform;
		score = main.GetComponent<ScoreControl>();
		game = main.GetComponent<GameControl>();
		camera = main.GetComponent<Multiplayer.CameraControl>();
		// The player count is set before the single Step that follows.
		game.Players = players;
		Host.Step();
	}

	void Travel(float added = 0) {
		// A fresh object named Target each time; the first test expects it 55 units ahead of the
		// camera after a second of travel.
		camera.Target = new GameObject("Target");
		camera.IncleaseSpeed(added);
		camera.StartCoroutine(camera.MoveFor(new Vector3(0, 0, 1)));
	}

	static string Label(string name) {
		// Game.Find goes through GameObject.Find, so a missing or inactive object makes this throw
		// instead of returning empty text.
		return Game.Find<Text>(name).text;
	}

	// Runs the program's path into a match: the camera turns, then the stopwatches and clock start.
	void StartClocks() {
		camera.RotateToInit();
		// 2.05 s is the run after which the turn test below finds the first two stopwatches
		// started.
		Host.Run(2.05f);
	}

	[Fact]
	public void CameraTravelsAtNormalPlusAddedSpeedAndFreezesUnderAStopItem() {
		StartMatch(0);
		Travel(2);
		float z = main.position.z;
		Host.Run(1f);
		// Normal speed is 10 (InitSpeed gives 10.00 below), so 2 added makes 12 units a second:
		// after 1 s the camera is 12 further along z.
		Assert.Equal(z + 12, main.position.z, 0);
		Assert.Equal("12.00", Label("DebugSpeed"));
		Assert.Equal(main.position.z + 55, GameObject.Find("Target").transform.position.z, 3);
		camera.isStopItem = true;
		z = main.position.z;
		Host.Run(1f);
		Assert.Equal(z, main.position.z);
		camera.SetHighSpeed();
		Host.Run(1f);
		// Once the stop item is cleared by the speed change, high speed 15 plus the 2 added gives
		// 17 units in the second.
		Assert.Equal(z + 17, main.position.z, 0);
	}

	[Fact]
	public void SpeedsSwitchAndSlowDownEasesBackWithFourLess() {
		StartMatch(0);
		Travel();
		camera.SetHighSpeed();
		Host.Step();
		Assert.Equal("15.00", Label("DebugSpeed"));
		Assert.NotNull(GameObject.Find("SpeedUpEffect"));
		camera.SetFeverSpeed();
		Host.Step();
		Assert.Equal("20.00", Label("DebugSpeed"));
		camera.SetNormalSpeed();
		camera.IncleaseSpeed(6);
		Host.Step();
		// Normal 10 plus the 6 added reads 16.00, and leaving high speed removes the speed-up
		// effect.
		Assert.Equal("16.00", Label("DebugSpeed"));
		Assert.Null(GameObject.Find("SpeedUpEffect"));
		camera.SlowDownAndBackToNorm();
		Host.Run(1.1f);
		Assert.InRange(float.Parse(Label("DebugSpeed")), 2.4f, 3.8f);
		Host.Run(1.2f);
		// 12.00 is normal 10 plus the 6 added less 4, which the test name calls easing back with
		// four less.
		Assert.Equal("12.00", Label("DebugSpeed"));
		camera.InitSpeed();
		Host.Step();
		Assert.Equal("10.00", Label("DebugSpeed"));
	}

	[Fact]
	public void SlowDownNeverLeavesANegativeAddedSpeed() {
		StartMatch(0);
		Travel(3);
		camera.SlowDownAndBackToNorm();
		Host.Run(2.3f);
		// With 3 added, taking 4 off would give -1; the expected 10.00 shows the added speed is
		// held at 0.
		Assert.Equal("10.00", Label("DebugSpeed"));
	}

	[Fact]
	public void SpeedChangeCancelsARunningSlowDown() {
		StartMatch(0);
		Travel(6);
		camera.SlowDownAndBackToNorm();
		Host.Run(0.5f);
		camera.SetHighSpeed();
		Host.Run(3f);
		// High 15 plus the 6 added less 4 gives 17: the speed change ends the easing, leaving no
		// iTween on the camera, but the added speed still drops by four.
		Assert.Equal("17.00", Label("DebugSpeed"));
		Assert.Null(main.GetComponent<iTween>());
	}

	[Fact]
	public void RotateToInitTurnsThenStartsThePlayersAndTheClock() {
		StartMatch(1);
		Vector3 start = main.position;
		camera.RotateToInit();
		Host.Run(1f);
		Assert.False(score.StopCheck1);
		Host.Run(1.05f);
		// The turn ends with the camera 1 lower and 50 back from where the match started, at 29.8
		// degrees of pitch and 50 of yaw.
		Assert.Equal(new[] { start.x, start.y - 1, start.z - 50 }, new[] { main.position.x, main.position.y, main.position.z });
		Assert.Equal(29.8f, main.rotation.eulerAngles.x, 3);
		Assert.Equal(50f, main.rotation.eulerAngles.y, 3);
		Assert.True(score.StopCheck1 && score.StopCheck2);
		Assert.False(score.StopCheck3);
		Host.Run(1f);
		Assert.StartsWith("00:01,", Label("NowTime"));
		camera.HomeY = 7;
		Assert.Equal(7f, camera.GetHomePosition().y);
		Assert.Equal(-460f, camera.GetHomePosition().x);
		camera.StartCoroutine(camera.MoveToHome(0.5f));
		Host.Run(0.6f);
		Assert.Equal(new[] { -460f, -100f, -500f }, new[] { main.position.x, main.position.y, main.position.z });
	}

	[Fact]
	public void MatchClockShowsMinutesSecondsAndHidesUnusedRowsUntilPaused() {
		StartMatch(1);
		Game.Find<GameFrontCanvasControl>("GameFrontCanvas").StartCoroutine("UIUpdate");
		Host.Run(75.25f);
		// The label reads minutes:seconds,hundredths, so 75.25 s shows as 01:15 with 25 to 27
		// hundredths.
		Assert.Matches("^01:15,2[5-7]$", Label("NowTime"));
		Assert.NotNull(GameObject.Find("No2"));
		Assert.Null(GameObject.Find("No3"));
		Assert.Null(GameObject.Find("PlayerTime5"));
		// Pausing the timer freezes the label over the next second.
		score.TimerPaused = true;
		string time = Label("NowTime");
		Host.Run(1f);
		Assert.Equal(time, Label("NowTime"));
	}

	[Fact]
	public void LocalClearRanksPaysSavesAndSetsTheFirstBestTime() {
		StartMatch(2);
		StartClocks();
		Host.Run(5f);
		game.isGameClear = true;
		score.ClearedCount = 2;
		score.TimerPaused = true;
		Host.Step();
		Assert.Equal("--:--,--", score.BestTime.text);
		Host.Run(2.5f);
		// The clock started 5 s before the clear, so the clear time reads 00:05 and a few
		// hundredths.
		Assert.Matches("^00:05,0\\d$", score.m_ClearTime);
		Assert.Equal("Player1", PlayerPrefs.GetString("RankNameKey2"));
		Assert.Equal(score.m_ClearTime, PlayerPrefs.GetString("RankTimeKey2"));
		Assert.Equal(score.m_ClearTime, Label("PlayerTime2"));
		Assert.True(Game.Find<Animator>("No2").enabled && Game.Find<Animator>("PlayerName2").enabled);
		Assert.False(Game.Find<Animator>("No1").enabled);
		Assert.Equal("0", Label("BonusCoin"));
		Assert.Equal("20", Label("GPPOINT"));
		Assert.Equal(20, PlayerPrefs.GetInt("GPPOINTKey"));
		Assert.Equal(20, main.GetComponent<CoinControl>().m_coin);
		Assert.Contains("leaderboard 2 score reported: 20", output.ToString());
		Assert.Matches("leaderboard 1 score reported: 50\\d\\d", output.ToString());
		Assert.Equal(score.m_ClearTime, Label("NewTime"));
		Assert.Null(GameObject.Find("BestTimeImage"));
		// The first clear stores a best time near 5 s and sets m_FirstGameKey, without showing
		// BestTimeImage.
		Assert.InRange(PlayerPrefs.GetFloat("m_BestTimeKey"), 5f, 5.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("m_FirstGameKey"));
	}

	[Fact]
	public void SlowerClearKeepsTheBestTime() {
		StartMatch(0, "float m_BestTimeKey 3\nint m_FirstGameKey 1\nint GPPOINTKey 40\n");
		StartClocks();
		Host.Run(5f);
		game.isGameClear = true;
		score.ClearedCount = 1;
		score.TimerPaused = true;
		Host.Run(2f);
		Assert.Equal("00:03,00", score.BestTime.text);
		Assert.Equal(3f, PlayerPrefs.GetFloat("m_BestTimeKey"));
		Assert.Null(GameObject.Find("NewRECORDImage"));
		// With no other players a first place pays 5 (see the table below), so the stored 40
		// points become 45 while the faster best time of 3 s stays.
		Assert.Equal(45, PlayerPrefs.GetInt("GPPOINTKey"));
	}

	[Theory]
	[InlineData(0, 1, 5)]
	[InlineData(1, 1, 10)]
	[InlineData(1, 2, 3)]
	[InlineData(2, 1, 50)]
	[InlineData(2, 2, 20)]
	[InlineData(2, 3, 5)]
	[InlineData(3, 1, 80)]
	[InlineData(3, 2, 50)]
	[InlineData(3, 3, 30)]
	[InlineData(3, 4, 10)]
	[InlineData(4, 1, 100)]
	[InlineData(4, 2, 70)]
	[InlineData(4, 3, 50)]
	[InlineData(4, 4, 30)]
	[InlineData(4, 5, 20)]
	public void ClearInEachPlacePaysThatPlacesBonus(int players, int place, int bonus) {
		// Each player count lists places 1 to players + 1, and the bonus falls with the place.
		StartMatch(players);
		score.ClearedCount = place;
		score.GoalResult();
		Assert.Equal(bonus, score.m_GetCoinPoint);
		Assert.Equal(bonus.ToString(), Label("BonusCoin"));
		// First place is stored under RankNameKey with no number; every other place adds its
		// number.
		Assert.Equal("Player1", PlayerPrefs.GetString(place == 1 ? "RankNameKey" : "RankNameKey" + place));
		Assert.True(Game.Find<Animator>("No" + place).enabled);
	}

	[Fact]
	public void LocalTimeOutFillsFromTheBottomShowsFailedAndPaysOne() {
		StartMatch(2);
		StartClocks();
		Host.Run(3f);
		score.FailedCount = 1;
		score.TimerPaused = true;
		Host.Run(1.5f);
		// With two players there are three slots: the first failure fills the last one, slot 3,
		// and the second failure below fills slot 2.
		Assert.Equal("Player1", PlayerPrefs.GetString("RankNameKey3"));
		Assert.Equal("--:--,--", PlayerPrefs.GetString("RankTimeKey3"));
		Assert.Equal("--:--,--", score.m_ClearTime);
		Assert.NotNull(GameObject.Find("Failed"));
		Assert.Null(GameObject.Find("RECORD"));
		Assert.Equal(1, PlayerPrefs.GetInt("GPPOINTKey"));
		Assert.Equal(1, main.GetComponent<CoinControl>().m_coin);
		// A time-out reports nothing to leaderboard 1, unlike the clear above.
		Assert.DoesNotContain("leaderboard 1", output.ToString());
		score.FailedCount = 2;
		score.FailedResult2();
		Assert.Equal("Player2", PlayerPrefs.GetString("RankNameKey2"));
	}

	[Fact]
	public void OtherPlayersTakeTheirSlotsOnClearOrFailure() {
		StartMatch(2);
		game.InitPlayerScores();
		Host.Run(2f);
		score.ClearedCount = 1;
		score.ClearFlag2 = true;
		score.TimerPaused2 = true;
		score.FailedCount = 1;
		score.FailedFlag3 = true;
		score.TimerPaused3 = true;
		Host.Step();
		// Player 2's clear takes slot 1 with its own 2-second time, and player 3's failure takes
		// slot 3 with the placeholder time.
		Assert.Equal("Player2", PlayerPrefs.GetString("RankNameKey"));
		Assert.Matches("^00:02,0\\d$", PlayerPrefs.GetString("RankTimeKey"));
		Assert.Equal("Player3", PlayerPrefs.GetString("RankNameKey3"));
		Assert.Equal("--:--,--", PlayerPrefs.GetString("RankTimeKey3"));
		Assert.False(score.StopCheck2 || score.StopCheck3 || score.StopCheck4);
	}

	[Fact]
	public void RankingStartsFromPlaceholdersAndShowsOnlyThePlayersRows() {
		StartMatch(1, "string RankNameKey2 Old\n");
		// The stored name Old is not shown: the row starts at the placeholder.
		Assert.Equal("--:--,--", Label("PlayerName2"));
		PlayerPrefs.SetString("RankNameKey2", "New");
		PlayerPrefs.SetString("RankNameKey3", "Nobody");
		Host.Step();
		Assert.Equal("New", Label("PlayerName2"));
		// With one player only two rows show names, so slot 3 stays empty though a name is stored
		// for it.
		Assert.Equal("", Label("PlayerName3"));
	}
}
