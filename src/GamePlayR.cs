using UnityEngine;

/// <summary>
/// Runs the round's scene; its sounds come from the GameSoundResR beside it.
/// </summary>
public class GamePlayR : MonoBehaviour {
	public static GameSoundResR gameSoundResPlay;

	void Awake () {
		gameSoundResPlay = GetComponent<GameSoundResR>();
	}
}
