using UnityEngine;

/// <summary>
/// The game's sound effects, played through the scene's AudioSource.
/// </summary>
public class GameSoundResR : MonoBehaviour {
	public static GameSoundResR gameSoundRes;

	public AudioSource audioSource;

	public AudioClip buttonClick;

	public AudioClip win;

	public AudioClip lost;

	void Awake () {
		gameSoundRes = this;
	}

	public void ButtonClick() {
		audioSource.PlayOneShot(buttonClick);
	}

	public void PlayWin() {
		audioSource.PlayOneShot(win);
	}

	public void PlayLost() {
		audioSource.PlayOneShot(lost);
	}
}
