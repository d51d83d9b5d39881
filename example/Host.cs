/*
 * Drives the game from text: Start loads the menu and runs one frame, and Do dispatches on a
 * line's first word to change the scene, a UI component or game statics. It then runs one frame,
 * unless the action returned early, as wait, gear, show and every rejected line do. The static
 * constructor registers the scenes before anything can load one by name.
 */
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part for the scenes: starts on UI2, then takes one user action a line and runs a
/// frame after it.
/// </summary>
public static class Host {
	public const float FrameTime = 0.1f;

	static Host() {
		Scenes.Register();
	}

	public static void Start() {
		Engine.Load(Scenes.Menu);
		Engine.Frame(FrameTime);
	}

	public static void Do(string line) {
		// Repeated spaces yield no empty words; a blank line has no words at all and falls to the
		// unknown-action branch.
		string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			switch (a.Length == 0 ? string.Empty : a[0]) {
			case "scene":
				Engine.Load(a[1]);
				break;
			case "click":
				UIButton button = Find<UIButton>(a[1]);
				if (button == null) return;
				button.gameObject.SendMessage("OnClick");
				break;
			case "key":
				// Frame clears keysUp after its OnGUI pass, so the key counts as released during
				// that one frame only.
				Engine.keysUp.Add(Enum.Parse<KeyCode>(a[1]));
				break;
			case "wait":
				// Whole frames are run until at most half a frame remains, so "wait 0.3" runs
				// three frames and "wait 0.04" runs none; no extra frame follows.
				for (float t = Number(a[1]); t > FrameTime / 2; t -= FrameTime) Engine.Frame(FrameTime);
				return;
			case "slide":
				UISlider slider = Find<UISlider>(a[1]);
				if (slider == null) return;
				slider.value = Number(a[2]);
				break;
			case "round":
				// curMode is set first, since SetFigure picks the manager from it; playTime is
				// then stamped with the current Time.time.
				GameR.modeManager.curMode = Enum.Parse<GameMode>(a[1]);
				GameR.mapManager.curMapIndex = int.Parse(a[2]);
				SetFigure("curSelectLevel", int.Parse(a[3]));
				SetFigure("playTime", Time.time);
				Engine.Load(Scenes.Round);
				break;
			case "gear":
				foreach (PropR prop in new PropR[] { GameR.propManager.getCurSelectedArmor(), GameR.propManager.getCurSelectedGloves() }) {
					prop.setCount(int.Parse(a[1]), false);
					prop.setDamage(int.Parse(a[2]), false);
				}
				return;
			case "end":
				if (Application.loadedLevel != Engine.SceneIndex(Scenes.Round)) {
					Console.WriteLine("no round is being played");
					return;
				}
				// The arguments are win, or any other word for a loss, then the value passed to
				// ShowGameOver, kills, headshots, shots, hits and reward coins; the figures are
				// set before ShowGameOver runs.
				GameR.gameManager.bWin = a[1] == "win";
				SetFigure("killedCount", int.Parse(a[3]));
				SetFigure("headshots", int.Parse(a[4]));
				PlayerRManager.player.shootCount = int.Parse(a[5]);
				PlayerRManager.player.shoothited = int.Parse(a[6]);
				GameManagerR.rewardCoins = int.Parse(a[7]);
				OverUI.overUIScript.ShowGameOver(int.Parse(a[2]));
				break;
			case "show":
				Show();
				return;
			default:
				Console.WriteLine("unknown action: " + line);
				return;
			}
		} catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException) {
			Console.WriteLine("cannot read action: " + line);
			return;
		}
		Engine.Frame(FrameTime);
	}

	/// <summary>The component on the active object of that name; null, said, where there is none.</summary>
	static T Find<T>(string name) where T : Component {
		GameObject o = GameObject.Find(name);
		T component = o == null ? null : o.GetComponent<T>();
		if (component == null) Console.WriteLine("no active " + typeof(T).Name + " " + name);
		return component;
	}

	static float Number(string text) {
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	/// <summary>Sets a static figure on the current mode's manager, where that manager has it.</summary>
	static void SetFigure(string name, object value) {
		Type manager;
		// CompetitiveMode, SniperMode and KnifeMode have no case of their own and take the default
		// branch.
		switch (GameR.modeManager.curMode) {
		case GameMode.BreakBomb: manager = typeof(BreakBombModeManager); break;
		case GameMode.HostageRescue: manager = typeof(HostageRescueModeManager); break;
		case GameMode.ZombieMode: manager = typeof(ZombieQModeManager); break;
		case GameMode.EliteMode: manager = typeof(EliteQModeManager); break;
		default: manager = typeof(GangsterQModeManager); break;
		}
		FieldInfo field = manager.GetField(name);
		// A field the chosen manager lacks, such as curSelectLevel on EliteQModeManager, is
		// skipped without a message.
		if (field != null) field.SetValue(null, value);
	}

	static void Show() {
		foreach (GameObject o in Engine.objects) {
			if (!o.activeInHierarchy) continue;
			string line = "  " + o.name;
			UILabel label = o.GetComponent<UILabel>();
			if (label != null) line += " \"" + label.text + "\" " + label.color;
			UISlider slider = o.GetComponent<UISlider>();
			if (slider != null) line += " = " + slider.value;
			Text text = o.GetComponent<Text>();
			if (text != null) line += " \"" + text.text + "\"";
			Console.WriteLine(line);
		}
		Console.WriteLine("state " + GameR.gameState + ", timeScale " + Time.timeScale + ", coins " + PlayerRManager.player.coins);
	}
}
