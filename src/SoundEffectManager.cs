using UnityEngine;

/// <summary>
/// Match sound effects (tag "SoundEffectManager"), played on its AudioSource while sound is on.
/// </summary>
public class SoundEffectManager : MonoBehaviour {

	public static SoundEffectManager instance;

	public AudioClip bellSoundClip;
	public AudioClip playerDeathSoundClip;

	void Awake () {
		instance = this;
	}

	public void playBellSoundClip () {
		if (GameConstants.isSoundOn()) {
			GetComponent<AudioSource>().PlayOneShot(bellSoundClip);
		}
	}

	public void playPlayerDeathSound () {
		if (GameConstants.isSoundOn()) {
			GetComponent<AudioSource>().PlayOneShot(playerDeathSoundClip);
		}
	}
}
