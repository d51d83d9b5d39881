/*
 * Statics survive scene loads, since Engine.Load clears only scene objects. The managers are
 * created, and both aim settings read from PlayerPrefs with a default of 1, once at type
 * initialization.
 */
using UnityEngine;

/// <summary>
/// The game's shared state: the managers, the running scene load and the aim settings.
/// </summary>
public class GameR {
	public static GameState gameState;

	public static AsyncOperation async;

	public static GameManagerR gameManager = new GameManagerR();

	public static ModeManagerR modeManager = new ModeManagerR();

	public static MapManagerR mapManager = new MapManagerR();

	public static PropManagerR propManager = new PropManagerR();

	public static float sensitivityValue = PlayerPrefs.GetFloat("SensitivityValue", 1f);

	public static float smoothSpeed = PlayerPrefs.GetFloat("SmoothSpeed", 1f);

	public static void SetGameState(GameState state) {
		gameState = state;
	}

	/// <summary>
	/// The setters update the field and the stored preference together; assigning the field
	/// directly leaves the preference unchanged.
	/// </summary>
	public static void SetSensitivityValue(float value) {
		sensitivityValue = value;
		PlayerPrefs.SetFloat("SensitivityValue", value);
	}

	public static void SetSmoothSpeed(float value) {
		smoothSpeed = value;
		PlayerPrefs.SetFloat("SmoothSpeed", value);
	}
}
