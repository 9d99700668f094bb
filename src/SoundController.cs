/*
 * Keeps the last awakened instance in Static and plays its two assigned audio sources on request.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {
	public static SoundController Static;
	public AudioSource gameOverSound;
	public AudioSource fellSound;

	void Awake () {
		Static = this;
	}

	public void PlayGameOver () {
		gameOverSound.Play();
	}

	public void PlayFell () {
		fellSound.Play();
	}
}
