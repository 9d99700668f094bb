// The Unity host's part: builds each level's objects as its scene would, then runs one command a line.
using System;
using UnityEngine;

public static class Program {
	static Program () {
		// LoadLevel empties the scene and then calls host, so Build must be set first; the static
		// constructor runs before Main or any Run call.
		Application.host = Build;
		// These events are static, so these log lines survive level loads and reach the captured
		// output.
		playerController.IncreaseScore += delegate { Debug.Log("IncreaseScore"); };
		playerController.PlayerDead += delegate { Debug.Log("PlayerDead"); };
	}

	static void Main () {
		Application.LoadLevel(0);
		string line;
		while (!Application.quitting && (line = Console.ReadLine()) != null) {
			Run(line);
		}
	}

	static void Build (int level) {
		// Any other level number leaves an empty scene.
		if (level == 0) {
			new GameObject("Manager").AddComponent<My_UM_Manager>();
			// AddComponent runs Awake at once, so logo is set only after Awake, yet before Start
			// runs on the first frame.
			new GameObject("SplashScreen").AddComponent<SpalshScreen>().logo = new GameObject("Logo");
		} else if (level == 1) {
			new GameObject("PlayButton").AddComponent<PlayButtonTween>().scaleTo = 1.2f;
			new GameObject("RanksReader");
			SoundController sounds = new GameObject("Sounds").AddComponent<SoundController>();
			sounds.gameOverSound = new GameObject("GameOverSound").AddComponent<AudioSource>();
			sounds.fellSound = new GameObject("FellSound").AddComponent<AudioSource>();
			// A prefab: kept out of the level until it is instantiated.
			GameObject fellParticles = new GameObject("FellParticles");
			// Components added to it below still get Awake, but never Start or Update, since
			// Time.Frame walks only the scene list.
			GameObject.scene.Remove(fellParticles);
			fellParticles.AddComponent<ParticleSystem>();
			fellParticles.AddComponent<Renderer>();
			fellParticles.AddComponent<ParticleSortLayerScript>();
			GameObject player = new GameObject("Player");
			player.AddComponent<Rigidbody2D>();
			player.AddComponent<AudioSource>();
			playerController controller = player.AddComponent<playerController>();
			controller.playerUpwardsForce = 3;
			controller.myAnimator = player.AddComponent<Animator>();
			controller.particlePlace = player.transform;
			controller.fellParticles = fellParticles;
		}
	}

	/// <summary>
	/// 'hit' and 'pass' need level 1's Player, and a missing word throws.
	/// </summary>
	public static void Run (string line) {
		string[] words = line.Split(' ');
		GameObject player = GameObject.Find("Player");
		switch (words[0]) {
			case "tap": Time.Frame(KeyCode.Mouse0); break;
			case "esc": Time.Frame(KeyCode.Escape); break;
			case "wait":
				// Seconds are rounded to 0.02 s frames: 'wait 1.9' runs 95 frames, and 'wait 0.02'
				// runs one.
				for (int i = (int)Math.Round(float.Parse(words[1]) / 0.02f); i > 0; i--) {
					Time.Frame();
				}
				break;
			case "play": playerController.currentState = playerController.playerStates.alive; break;
			case "hit":
				player.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject(words[1]) { tag = words[1] } });
				break;
			case "pass":
				// An object that already exists is reused with its tag kept, and each pass adds it
				// one more Collider2D.
				GameObject trigger = GameObject.Find(words[1]) ?? new GameObject(words[1]) { tag = words[2] };
				player.SendMessage("OnTriggerEnter2D", trigger.AddComponent<Collider2D>());
				// This is logged after the handler, so a tag the handler changed shows here.
				Debug.Log(words[1] + " is now " + trigger.name + ", " + trigger.tag);
				break;
			case "pref": PlayerPrefs.SetInt(words[1], int.Parse(words[2])); break;
			case "load": Application.LoadLevel(int.Parse(words[1])); break;
		}
	}
}
