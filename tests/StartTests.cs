/*
 * Checks the splash and start screen through Session, from a fresh settings file. Timings follow
 * the splash's 2-second show: 2.1 seconds in, the Start scene is built, with the Game Sound object
 * kept from the splash and listed first. Taps go through the stub's sphere ray test, so only
 * objects Player made solid can be hit.
 */
using UnityEngine;
using Xunit;

public class StartTests {

	[Fact]
	public void SplashStartsTheMusicThenTheStartSceneKeepingGameSound () {
		Session.Begin();
		// At 1.9 seconds the splash is still up and silent; 0.2 more pass its 2-second mark.
		string splash = Session.Type("wait 1.9", "show");
		string start = Session.Type("wait 0.2", "show");

		Assert.DoesNotContain("sound", splash);
		Assert.Contains("scene WelnoTec", splash);
		Assert.Contains("sound gameMusic\nscene Start\nGame Sound ", start);
	}

	[Fact]
	public void StartScreenShowsTheSavedHighScore () {
		Session.Begin();
		PlayerPrefs.SetInt("Highscore", 12345);

		// The saved 12345 must be shown with a group separator.
		Assert.Contains("HighScore (0.0, 4.0, 0.0) text \"HIGH SCORE 12,345\"", Session.Type("wait 2.1", "show"));
	}

	[Fact]
	public void PlayButtonSoundsGoesAndBurstsThenTheGameLoads () {
		Session.Begin();
		Session.Type("wait 2.1");
		// StartBall has no collider, so its tap hits nothing and the only sound before the scene
		// line is the play button's.
		string tapped = Session.Type("tap StartBall", "tap ButtonPlay", "wait 0.9", "show");
		string burstGone = Session.Type("wait 0.1", "show");

		Assert.Equal("sound soundBall\n", tapped.Substring(0, tapped.IndexOf("scene")));
		Assert.DoesNotContain("ButtonPlay", tapped);
		Assert.Contains("ParticleBall(Clone)", tapped);
		Assert.Contains("scene Start", burstGone);
		Assert.DoesNotContain("ParticleBall", burstGone);
		Assert.Contains("scene Game\n", Session.Type("wait 0.2", "show"));
	}

	[Fact]
	public void PumpkinButtonLoadsHalloween () {
		Session.Begin();
		string output = Session.Type("wait 2.1", "tap ButtonPumpkin", "wait 1", "show", "wait 0.2", "show");

		Assert.Contains("scene Start", output);
		Assert.Contains("scene Halloween\nGame Sound (0.0, 0.0, 0.0)\nGamePlay ", output);
	}

	[Fact]
	public void SwitchesToggleMusicSoundAndVibration () {
		Session.Begin();
		Session.Type("wait 2.1");
		GameSound sound = GameObject.Find("Game Sound").GetComponent<GameSound>();
		// Each switch tap plays soundButton, so two are counted; the play button's soundBall is
		// absent because Sound has muted it.
		string output = Session.Type("tap Music", "tap Sound", "tap ButtonPlay", "show");

		Assert.Equal(2, output.Split("sound soundButton").Length - 1);
		Assert.DoesNotContain("soundBall", output);
		Assert.Contains("Music (-1.5, -4.5, 0.0) material EnabledOff", output);
		Assert.Contains("Sound (1.5, -4.5, 0.0) material EnabledOff", output);
		Assert.True(sound.gameMusic.mute && sound.gameSound.mute && sound.gameSoundMiss.mute && sound.gameSoundFreeze.mute);
		Session.Type("tap Music");
		Assert.False(sound.gameMusic.mute);
		Assert.Equal("EnabledOn", GameObject.Find("Music").renderer.material.name);

		Session.Type("wait 1.2", "send GamePlay OnGamePause", "tap Vibration");
		GamePlay play = GameObject.Find("GamePlay").GetComponent<GamePlay>();
		Switch vibration = GameObject.Find("Vibration").GetComponent<Switch>();
		Assert.True(play.swVibration && vibration.swEnabled);
		Assert.Equal("EnabledOn", vibration.renderer.material.name);

		// With a name the switch does not know, a tap leaves both the flag and the material
		// unchanged.
		vibration.nameButton = "Vibrate";
		Session.Type("tap Vibration");
		Assert.True(play.swVibration && vibration.swEnabled);
		Assert.Equal("EnabledOn", vibration.renderer.material.name);
	}

	[Fact]
	public void DecorationsGrowAndTurn () {
		Session.Begin();
		Session.Type("wait 2.1");
		Transform ball = GameObject.Find("StartBall").transform;
		Transform sphere = GameObject.Find("SphereRotation").transform;
		Quaternion ballTurn = ball.rotation, sphereTurn = sphere.rotation;
		// After 1 second the ball's scale is 1.1 to 1.3; after 4 seconds, 2.8 to 2.84.
		Session.Type("wait 1");

		Assert.InRange(ball.localScale.x, 1.1f, 1.3f);
		Assert.NotEqual(ballTurn, ball.rotation);
		Assert.NotEqual(sphereTurn, sphere.rotation);
		Session.Type("wait 3");
		Assert.InRange(ball.localScale.x, 2.8f, 2.84f);
	}
}
