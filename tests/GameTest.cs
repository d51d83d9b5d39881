using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, as Unity scripts do, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test launches the game afresh on UI2 through the example's host, and reads what it prints.
/// </summary>
public abstract class GameTest {
	private readonly StringWriter log = new StringWriter();

	protected GameTest() {
		Console.SetOut(log);
		PlayerPrefs.DeleteAll();
		MenuFps1.bStarted = false;
		MenuFps1.bFirstMenu = true;
		Time.timeScale = 1f;
		GameR.sensitivityValue = GameR.smoothSpeed = 1f;
		Host.Start();
	}

	protected string Log {
		get { return log.ToString(); }
	}

	protected int Count(string text) {
		return Regex.Matches(Log, Regex.Escape(text)).Count;
	}

	protected static void Do(params string[] actions) {
		foreach (string action in actions) Host.Do(action);
	}

	protected static bool Active(string name) {
		return GameObject.Find(name) != null;
	}

	protected static UILabel Label(string name) {
		return GameObject.Find(name).GetComponent<UILabel>();
	}
}
