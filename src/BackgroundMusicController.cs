using UnityEngine;

/// <summary>
/// Plays the menu music from its AudioSource (tag "BGMController").
/// </summary>
public class BackgroundMusicController : MonoBehaviour {

	public static BackgroundMusicController instance;

	void Awake () {
		instance = this;
	}

	public void play () {
		// Menus call this each time they open, so music already playing is left running.
		if (GameConstants.isSoundOn() && !GetComponent<AudioSource>().isPlaying) {
			GetComponent<AudioSource>().Play();
		}
	}

	public void stop () {
		GetComponent<AudioSource>().Stop();
	}
}
