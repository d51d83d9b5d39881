/*
 * Builds each scene's object tree in code, and Engine.Load calls a builder after clearing the
 * previous scene. Builders only create objects, attach components and fill their fields. Awake and
 * Start run later, when the engine's next frame wakes the active behaviours. The helpers make
 * panels, children that carry a single component, and buttons wired to a handler.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: builds the scenes in build order, wired as the editor would have saved them.
/// </summary>
public static class Scenes {
	public const string Menu = "UI2";

	public const string Round = "Round";

	public static void Register() {
		// Registration order sets the indices, Menu 0, Round 1 and Sample 2, that SceneIndex
		// returns and LoadLevel takes; inserting a scene earlier shifts every later index.
		Engine.AddScene(Menu, BuildMenu);
		Engine.AddScene(Round, BuildRound);
		Engine.AddScene("Sample", BuildSample);
	}

	static GameObject Panel(string name, GameObject parent, bool active = true) {
		GameObject panel = new GameObject(name, parent);
		// An inactive panel hides itself and every descendant from GameObject.Find, Awake, Start
		// and Update, since activeInHierarchy checks each parent up the chain.
		panel.SetActive(active);
		return panel;
	}

	static T Add<T>(string name, GameObject parent) where T : Component, new() {
		return new GameObject(name, parent).AddComponent<T>();
	}

	/// <summary>btnClick: the button carries BtnClick before its UIButton, for handlers that read BtnClick.btnname.</summary>
	static void Buttons(GameObject parent, Action onClick, bool btnClick, params string[] names) {
		foreach (string name in names) {
			GameObject button = new GameObject(name, parent);
			// BtnClick must come first because SendMessage calls components in the order they were
			// added, so its OnClick runs before UIButton's.
			if (btnClick) button.AddComponent<BtnClick>();
			button.AddComponent<UIButton>().onClick.Add(onClick);
		}
	}

	static void Sounds(GameObject root) {
		GameSoundResR sounds = root.AddComponent<GameSoundResR>();
		sounds.audioSource = root.AddComponent<AudioSource>();
		sounds.buttonClick = new AudioClip { name = "click" };
		sounds.win = new AudioClip { name = "win" };
		sounds.lost = new AudioClip { name = "lost" };
	}

	static void BuildMenu() {
		GameObject root = new GameObject("UI Root");
		Sounds(root);
		StoreFps1 store = root.AddComponent<StoreFps1>();
		store.wp = Panel("WeaponPanel", root, false);
		store.level = Panel("LevelPanel", root, false);
		store.shop = Panel("ShopPanel", root, false);
		store.setting = Panel("SettingPanel", root, false);
		MenuFps1 menu = root.AddComponent<MenuFps1>();
		menu.menuFps1 = Panel("MenuPanel", root);
		// Game1 also appears on the exit panel built after this one; while both panels are active,
		// Find, and so "click Game1", reaches the exit panel's copy.
		Buttons(menu.menuFps1, menu.OnClick, false, "PlayBtn", "ShopBtn", "SettingBtn", "MoreBtn", "ExitBtn", "ShareBtn", "RateBtn", "GetFreeCoin", "Game1");
		ExitFps1 exit = root.AddComponent<ExitFps1>();
		exit.exitFps1 = Panel("ExitPanel", root);
		Buttons(exit.exitFps1, exit.OnClick, false, "Exit", "Rate", "Close", "Game1", "Game2");
	}

	static void BuildRound() {
		GameObject root = new GameObject("UI Root");
		Sounds(root);
		root.AddComponent<GamePlayR>();
		QDT qdt = root.AddComponent<QDT>();
		qdt.winObj = Panel("WinBanner", root, false);
		qdt.lostObj = Panel("LoseBanner", root, false);

		PauseUI pause = root.AddComponent<PauseUI>();
		PlayUI play = root.AddComponent<PlayUI>();
		play.play = Panel("HUD", root);
		// ShowQPause is bound to the pause instance now but runs only on a click, by which time
		// qPause and the other pause fields below are assigned.
		Buttons(play.play, pause.ShowQPause, false, "PauseBtn");
		pause.qPause = Panel("PausePanel", root);
		pause.ts = pause.qPause.AddComponent<TweenScale>();
		Buttons(pause.qPause, pause.PauseBtnResponse, true, "Resume", "Exit", "GetFreeCoin");
		// Sliders start at 0, and their onChange handler runs only when a different value is set,
		// as with "slide Sensitivity 2".
		pause.sensitivity = Add<UISlider>("Sensitivity", pause.qPause);
		pause.sensitivity.onChange.Add(pause.SensitivityChange);
		pause.sensitivityValue = Add<UILabel>("SensitivityValue", pause.qPause);
		pause.smoothSpeedSlider = Add<UISlider>("SmoothSpeed", pause.qPause);
		pause.smoothSpeedSlider.onChange.Add(pause.SmoothSpeedChange);
		pause.smoothSpeedLabel = Add<UILabel>("SmoothSpeedValue", pause.qPause);
		pause.slider = Add<UISlider>("PauseProgress", pause.qPause);

		OverUI over = root.AddComponent<OverUI>();
		over.qOver = Panel("OverPanel", root);
		// GetFreeCoin exists on both the pause and over panels; while both are active, Find picks
		// this later one.
		Buttons(over.qOver, over.ResponseQOverBtn, true, "RestartBtn", "MenuBtn", "NextLevelBtn", "RateBtn", "ShareBtn", "RankBtn", "Game1", "GetFreeCoin");
		// The lookup works only because OverPanel is built active; had it been built inactive,
		// Find would return null here.
		over.nextLevelBtn = GameObject.Find("NextLevelBtn");
		over.result = Add<UILabel>("Result", over.qOver);
		over.mode = Add<UILabel>("Mode", over.qOver);
		over.kills = Add<UILabel>("Kills", over.qOver);
		over.headShots = Add<UILabel>("HeadShots", over.qOver);
		over.time = Add<UILabel>("Time", over.qOver);
		over.reward = Add<UILabel>("Reward", over.qOver);
		over.levelObj = Panel("LevelObj", over.qOver);
		over.level = Add<UILabel>("Level", over.levelObj);
		over.starBg = Panel("StarBg", over.qOver);
		over.starsParent = new GameObject[3];
		over.stars = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			over.starsParent[i] = new GameObject("StarParent" + (i + 1), over.starBg);
			over.stars[i] = new GameObject("Star" + (i + 1), over.starsParent[i]);
		}
		over.slider = Add<UISlider>("OverProgress", over.qOver);
	}

	static void BuildSample() {
		GameObject root = new GameObject("Sample");
		SampleUI ui = root.AddComponent<SampleUI>();
		ui.helpText = Add<Text>("HelpText", root);
		ui.statusText = Add<Text>("StatusText", root);
		BasicSample sample = root.AddComponent<BasicSample>();
		sample.helpText = "Tap, drag or pinch anywhere on the screen.";
		sample.statusText = "Waiting for a gesture";
	}
}
