/*
 * Drives the game through Program.Run command lines and checks the console lines and stub state
 * they leave. Run points Console at a fresh StringWriter each time, so its result holds only that
 * call's lines. The scene, PlayerPrefs, the service singletons and playerController's state are
 * static and shared by all tests. So each test first loads a level or resets the values it checks.
 */
using System.Collections;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests {
	static string Run (params string[] lines) {
		StringWriter output = new StringWriter();
		System.Console.SetOut(output);
		foreach (string line in lines) {
			Program.Run(line);
		}
		return output.ToString();
	}

	[Fact]
	public void SplashConnectsLoadsTheMenuAndQuits () {
		UM_GameServiceManager.instance.ConnectionSate = UM_ConnectionState.UNDEFINED;
		// 'wait 1.9' is 95 frames: by then the connect must have happened but the menu load not
		// yet, and ten more frames must bring it.
		Assert.DoesNotContain("LoadLevel 1", Run("load 0", "wait 1.9"));
		Assert.Equal(UM_ConnectionState.CONNECTED, UM_GameServiceManager.instance.ConnectionSate);
		Assert.Contains("LoadLevel 1", Run("wait 0.2"));
		Assert.Contains("LoadLevel 1", Run("load 0", "tap"));
		Assert.Contains("Quit", Run("load 0", "esc"));
	}

	[Fact]
	public void ManagerSubmitsBestScoreAndRemovesAdsOnlyWhenBought () {
		PlayerPrefs.saved.Clear();
		UM_GameServiceManager.instance.ConnectionSate = UM_ConnectionState.UNDEFINED;
		Assert.DoesNotContain("SubmitScore", Run("pref BestScore 7", "load 0"));
		// 'load 0' runs no frame, so the submit is expected only with the first frame.
		Assert.Contains("SubmitScore High Score 7", Run("wait 0.02"));
		Assert.Contains("SubmitScore High Score 7", Run("load 0"));
		Assert.DoesNotContain("SubmitScore", Run("pref BestScore 0", "load 0"));
		Assert.False(PlayerPrefs.saved.ContainsKey("AdsStatus"));
		UM_InAppPurchaseManager.instance.purchased.Add("Remove Ads");
		Run("load 0");
		// It is cleared at once so that no later test sees the purchase.
		UM_InAppPurchaseManager.instance.purchased.Clear();
		Assert.Equal("adsInactive", PlayerPrefs.saved["AdsStatus"]);
	}

	[Fact]
	public void TapFliesOnlyWhileAlive () {
		// Five frames let level 1's scripts run Start before their state is set.
		Run("load 1", "wait 0.1");
		playerController.currentState = playerController.playerStates.idle;
		// A tap that is ignored writes nothing at all.
		Assert.Equal("", Run("tap"));
		playerController.currentState = playerController.playerStates.dead;
		Assert.Equal("", Run("tap"));
		GameObject player = GameObject.Find("Player");
		AudioSource audio = player.GetComponent<AudioSource>();
		Run("play", "tap");
		Assert.True(player.GetComponent<Rigidbody2D>().velocity.y > 0);
		Assert.Equal("DoFart", player.GetComponent<Animator>().trigger);
		Assert.Equal(1.1f, audio.pitch);
		Run("tap");
		Assert.Equal(1.25f, audio.pitch);
	}

	[Fact]
	public void GroundAndEnemyCollisions () {
		Assert.Contains("SetTrigger OnGround", Run("load 1", "play", "tap", "hit Ground"));
		Assert.Contains("PlayerDead\nPlay GameOverSound", Run("hit Enemy"));
		Assert.Equal(playerController.playerStates.dead, playerController.currentState);
		Assert.Equal(0, GameObject.Find("Player").GetComponent<Rigidbody2D>().velocity.y);
		Assert.Contains("Play FellSound", Run("hit Ground", "wait 0.02"));
		// It is found by name, since Instantiate adds '(Clone)'.
		Assert.Equal("Player", GameObject.Find("FellParticles(Clone)").GetComponent<Renderer>().sortingLayerName);
	}

	[Fact]
	public void ScoreGapScoresOnceAndAngelsOutIsUntagged () {
		// Of the three passes, only one may log IncreaseScore.
		string output = Run("load 1", "play", "pass Score Untagged", "pass USED Untagged", "pass Angels AngelsOut");
		Assert.Single(output.Split('\n'), line => line == "IncreaseScore");
		Assert.Contains("Angels is now Angels, Untagged", output);
	}

	[Fact]
	public void PlayButtonPulsesForEver () {
		Assert.Contains("iTween ScaleTo PlayButton", Run("load 1", "wait 0.02"));
		// args[0] is the Hashtable, which ScaleTo passes on through params.
		Hashtable hash = (Hashtable)GameObject.Find("PlayButton").GetComponent<iTween>().args[0];
		Assert.Equal(new Vector3(1.2f, 1.2f, 1.2f), hash["scale"]);
		Assert.Equal(iTween.LoopType.pingPong, hash["looptype"]);
	}
}
