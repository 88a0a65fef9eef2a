/*
 * Plays the game scene through Session and checks what the player prints. Each test starts from
 * the splash with a cleared scene and a fresh settings file, and reaches the game by the play
 * button. It then types commands, or lets Session.Play tap items over a span of game time. Checks
 * are mostly regex counts and text positions in the printed lines (sounds, show lines, texts,
 * materials), plus a few reads of live objects and saved ints.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameTests {

	/// <summary>
	/// Looked up on each use, so after a restart or scene load it reads the GamePlay of the scene
	/// now built.
	/// </summary>
	static GamePlay Play => GameObject.Find("GamePlay").GetComponent<GamePlay>();

	static int Count (string output, string pattern) => Regex.Matches(output, pattern).Count;

	[Fact]
	public void ItemsSpawnOnGridPointsPumpkinsAtTheStageIntervalOthersOnTheirTimers () {
		Session.BeginGame();
		// 300 seconds is 9000 frames, each tapping a pumpkin when one exists; show runs every 30
		// frames, and the regex holds every listed item to x in -2..2, y in -3..3 and z at 1.0.
		string output = Session.Play(300, "Pumpkin");

		string[] items = output.Split('\n').Where(l => Regex.IsMatch(l, "^(Pumpkin|Teapot|Duck)")).ToArray();
		Assert.All(items, l => Assert.Matches(@"^\w+ \((-2|-1|0|1|2)\.0, (-3|-2|-1|0|1|2|3)\.0, 1\.0\)", l));
		Assert.Contains(items, l => l.StartsWith("PumpkinBomb "));
		Assert.Contains(items, l => l.StartsWith("PumpkinPlus "));
		Assert.InRange(Count(output, "sound soundBall"), 200, 1000);
	}

	[Fact]
	public void PumpkinHitByTapOrByClickScoresOnce () {
		Session.BeginGame();
		string tapped = Session.Type("tap Pumpkin", "show");
		string clicked = Session.Type("wait 1.5", "click Pumpkin", "wait 1", "show");

		Assert.StartsWith("sound soundBall\n", tapped);
		Assert.Contains("text \"+50\"", tapped);
		Assert.Contains("ParticleBall(Clone)", tapped);
		// A tap sets both a touch and the mouse press, yet one tap and one click give SCORE 100,
		// two hits of 50, so a tap's doubled input counts once.
		Assert.Equal(1, Count(clicked, "sound soundBall"));
		Assert.Contains("PlayerScore (-1.5, 4.5, 0.0) text \"SCORE 100\"", clicked);
	}

	[Fact]
	public void UntappedPumpkinIsAMissAndLivesTurnRedBelowFour () {
		Session.BeginGame();
		// 3.5 seconds is 105 frames and an item's timer is 3 seconds, 90 frames, so at least the
		// first pumpkin runs out; the lives text is read one frame later.
		int misses = Count(Session.Type("wait 3.5"), "sound gameSoundMiss");
		string shown = Session.Type("wait 0.034", "show");
		TextMesh lives = GameObject.Find("BallsPlayer").GetComponent<TextMesh>();

		Assert.InRange(misses, 1, 3);
		Assert.Contains("BallsPlayer (2.0, 4.5, 0.0) text \"" + (10 - misses) + "\"", shown);
		Assert.Contains("text \"MISS\"", shown);
		Assert.Equal(1.0f, lives.color.g);
		// 15 more seconds of misses must bring lives below four, where the colour is checked as
		// 250/255 red.
		Session.Type("wait 15");
		Assert.Equal(new Color(250 / 255.0f, 0.0f, 0.0f, 1.0f), lives.color);
	}

	[Fact]
	public void BonusItemsThatTimeOutCostNothing () {
		Session.BeginGame();
		// With no sound line at all, none of the five bonus items played a miss when its timer ran
		// out, and none is listed after 3.5 seconds.
		string output = Session.Type("send GamePlay OnGeneratioBomb", "send GamePlay OnGeneratioBalls", "send GamePlay OnGeneratioFreeze",
			"send GamePlay OnGenerationTiapot", "send GamePlay OnGenerationDuck", "send GamePlay OnGamePause", "wait 3.5", "show");

		Assert.DoesNotContain("sound", output);
		Assert.DoesNotMatch("\n(PumpkinBomb|PumpkinPlus|PumpkinFreeze|Teapot|Duck) ", output);
	}

	[Fact]
	public void GameOverShowsGameOverThenThePanelAndKeepsTheHighScore () {
		Session.BeginGame();
		PlayerPrefs.SetInt("Highscore", 20);
		Session.Type("tap Pumpkin");
		string shown = "";
		// Up to 60 half-second steps, 30 seconds of game time, until GAME OVER shows; the panel is
		// checked only 2.1 seconds later.
		for (int i = 0; i < 60 && !shown.Contains("GAME OVER"); i++) {
			shown = Session.Type("wait 0.5", "show");
		}
		string panel = Session.Type("wait 2.1", "show");

		Assert.Contains("sound soundGameOver", shown);
		Assert.DoesNotContain("\nPumpkin ", shown);
		Assert.DoesNotContain("Game Over Panel", shown);
		Assert.Contains("Game Over Panel (0.0, 0.0, 0.0)\nGOHighScore (0.0, 1.0, 0.0) text \"50\"\nGOPlayerScore (0.0, -1.0, 0.0) text \"50\"", panel);
		Assert.DoesNotContain("Game Panel", panel);
		Assert.Equal(50, PlayerPrefs.GetInt("Highscore"));

		// After a restart and 25 seconds without taps the game ends again at 0 points, and the
		// saved 50 must stay.
		Assert.Contains("GOHighScore (0.0, 1.0, 0.0) text \"50\"\nGOPlayerScore (0.0, -1.0, 0.0) text \"0\"",
			Session.Type("send GamePlay OnGameRestart", "wait 25", "show"));
		Assert.Equal(50, PlayerPrefs.GetInt("Highscore"));
	}

	[Fact]
	public void BombScoresAndBurstsEveryPumpkinUnscored () {
		Session.BeginGame();
		Session.Type("wait 2", "send GamePlay OnGeneratioBomb");
		// Captured before the tap, so later pumpkins are not counted; each captured one must burst
		// once and leave the scene, while the score stays at the bomb's 100.
		GameObject[] pumpkins = GameObject.FindGameObjectsWithTag("Ball");
		string output = Session.Type("tap PumpkinBomb", "show", "wait 1");

		Assert.StartsWith("sound soundBomb\n", output);
		Assert.Contains("text \"+100\"", output);
		Assert.Contains("ParticleBomb(Clone)", output);
		Assert.Equal(pumpkins.Length, Count(output, "ParticleBall"));
		Assert.DoesNotContain(pumpkins, GameObject.scene.Contains);
		Assert.Equal(100, Play.scorePlayer);
	}

	[Fact]
	public void PlusItemGivesFiveLives () {
		Session.BeginGame();
		string output = Session.Type("send GamePlay OnGeneratioBalls", "tap PumpkinPlus", "wait 0.1", "show");

		Assert.StartsWith("sound soundPlusBalls\n", output);
		Assert.Contains("text \"+5 PUMPKINS\"", output);
		Assert.Contains("ParticlePlusBalls(Clone)", output);
		Assert.Contains("BallsPlayer (2.0, 4.5, 0.0) text \"15\"", output);
	}

	[Fact]
	public void FreezeHoldsThePumpkinsForThreeSeconds () {
		Session.BeginGame();
		Session.Type("wait 2.5", "send GamePlay OnGeneratioFreeze");
		int pumpkins = GameObject.FindGameObjectsWithTag("Ball").Length;
		string frozen = Session.Type("tap PumpkinFreeze", "wait 2.5", "show");
		string hit = Session.Type("tap PumpkinInFreeze", "show");
		string thawed = Session.Type("wait 0.5", "show");
		string again = Session.Type("send GamePlay OnGeneratioFreeze", "tap PumpkinFreeze", "show");

		// 2.5 seconds after the freeze tap, no pumpkin has been missed and all are PumpkinInFreeze
		// in Freeze material; 0.5 seconds later the unhit ones are back in Ball material.
		Assert.StartsWith("sound soundFreeze\n", frozen);
		Assert.DoesNotContain("gameSoundMiss", frozen);
		Assert.True(pumpkins >= 2);
		Assert.Equal(pumpkins, Count(frozen, @"\nPumpkinInFreeze \S+ \S+ \S+ material Freeze"));
		Assert.DoesNotContain("\nPumpkin ", frozen);
		Assert.Contains("text \"+50\"", hit);
		Assert.Contains("ParticleFreeze(Clone)", hit);
		Assert.Equal(pumpkins - 1, Count(thawed, @"\nPumpkinInFreeze \S+ \S+ \S+ material Ball"));
		Assert.Contains("\nPumpkin ", thawed);
		Assert.Matches(@"\nPumpkinInFreeze \S+ \S+ \S+ material Freeze", again);
		Assert.DoesNotContain("InFreezeInFreeze", again);
	}

	[Fact]
	public void StormsComeFromStageTwo () {
		Session.BeginGame();
		string output = Session.Play(90, "Pumpkin");

		// IndexOf gives -1 for a missing text, so this range also fails when STAGE 2 or STORM
		// never appears.
		Assert.InRange(output.IndexOf("text \"STAGE 2\""), 1, output.IndexOf("text \"STORM\""));
		Assert.DoesNotContain("SUPER STORM", output);
	}

	[Fact]
	public void StagesFillTheBarAndBonusStagesScoreTeapotsAndDucks () {
		Session.BeginGame();
		Transform bar = GameObject.Find("StageLine").transform;
		// 29 seconds of tapping leave stage 1 with the bar at 4.7 to 4.95 in x scale; the 30th
		// second brings stage 2.
		Assert.DoesNotContain("STAGE 2", Session.Play(29, "Pumpkin"));
		Assert.InRange(bar.localScale.x, 4.7f, 4.95f);
		Assert.Contains("NamberStage (0.5, 4.5, 0.0) text \"STAGE 2\"", Session.Play(1, "Pumpkin"));
		Assert.DoesNotContain("STAGE 3", Session.Play(49, "Pumpkin"));
		Assert.Contains("text \"STAGE 3\"", Session.Play(1, "Pumpkin"));

		// Each bonus score must first appear after its BONUSE STAGE header, +500 before stage
		// 10's.
		string output = Session.Play(1500, "Pumpkin", "Teapot", "Duck");
		int bonus5 = output.IndexOf("text \"BONUSE STAGE 5\""), bonus10 = output.IndexOf("text \"BONUSE STAGE 10\"");
		Assert.InRange(output.IndexOf("text \"+500\""), bonus5, bonus10);
		Assert.InRange(output.IndexOf("text \"+5000\""), bonus10, output.Length);
		Assert.InRange(output.IndexOf("SUPER STORM"), bonus10, output.Length);
		Assert.InRange(output.IndexOf("text \"+15000\""), output.IndexOf("text \"BONUSE STAGE 15\""), output.Length);
	}

	[Fact]
	public void PauseHidesAndStopsThePumpkinsUntilResume () {
		Session.BeginGame();
		// The paused pumpkin is still listed after 5 seconds, past the 3-second item timer, with
		// its renderer disabled.
		string paused = Session.Type("wait 1", "send GamePlay OnGamePause", "tap Pumpkin", "wait 5", "show");
		string resumed = Session.Type("send GamePlay OnResumeGame", "show");

		Assert.DoesNotContain("sound", paused);
		Assert.DoesNotContain("Game Panel", paused);
		Assert.Contains("Pause Panel", paused);
		Assert.Matches(@"\nPumpkin .* material Ball hidden\n", paused);
		Assert.DoesNotContain("hidden", resumed);
		Assert.Contains("\nPumpkin ", resumed);
		Assert.Contains("Game Panel", resumed);
	}

	[Fact]
	public void RestartPlaysTheSameSceneAgain () {
		Session.Begin();
		// Reaches Halloween by the pumpkin button, so the restart must rebuild Halloween rather
		// than Game.
		Session.Type("wait 2.1", "tap ButtonPumpkin", "wait 1.3", "tap Pumpkin", "wait 1");
		string output = Session.Type("send GamePlay OnGameRestart", "wait 0.1", "show");

		Assert.Contains("scene Halloween", output);
		Assert.Contains("text \"SCORE 0\"", output);
		Assert.Contains("text \"STAGE 1\"", output);
		Assert.Equal(0, Play.scorePlayer);
	}

	[Fact]
	public void SaveResultKeepsTheHighScoreForTheStartScreen () {
		Session.BeginGame();
		PlayerPrefs.SetInt("Highscore", 20);
		string output = Session.Type("tap Pumpkin", "send GamePlay OnSaveResult", "wait 0.1", "show");

		Assert.Contains("scene Start", output);
		Assert.Contains("text \"HIGH SCORE 50\"", output);
		Assert.Equal(50, PlayerPrefs.GetInt("Highscore"));
	}
}
