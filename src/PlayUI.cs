/*
 * Exposes the in-round HUD through a static instance set in Awake; ShowPlay toggles its panel.
 */
using UnityEngine;

/// <summary>
/// The in-round HUD.
/// </summary>
public class PlayUI : MonoBehaviour {
	public static PlayUI playUIScript;

	public GameObject play;

	void Awake () {
		playUIScript = this;
	}

	public void ShowPlay(bool bShow) {
		play.SetActive(bShow);
	}
}
