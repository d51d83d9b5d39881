using UnityEngine;

/// <summary>
/// The player: health and shots of the round, and the coins, kills and per-mode results kept
/// between rounds.
/// </summary>
public class PlayerR {
	public float blood;

	public int shootCount;

	public int shoothited;

	/// <summary>Competitive wins on the map last passed to getCTJ.</summary>
	public int CWin;

	public int coins {
		get { return PlayerPrefs.GetInt("Coins"); }
	}

	public void setCoins(int value) {
		PlayerPrefs.SetInt("Coins", value);
	}

	public void AddKillCount(int count) {
		PlayerPrefs.SetInt("KillCount", PlayerPrefs.GetInt("KillCount") + count);
	}

	public void getCTJ(int map) {
		CWin = PlayerPrefs.GetInt("C" + map + "Win");
	}

	public void setCTJ(bool win, int kills, int headshots) {
		setTJ("C", win, kills, headshots);
	}

	public void setSTJ(bool win, int kills, int headshots) {
		setTJ("S", win, kills, headshots);
	}

	public void setKTJ(bool win, int kills, int headshots) {
		setTJ("K", win, kills, headshots);
	}

	public void setETJ(bool win, int kills, int headshots) {
		setTJ("E", win, kills, headshots);
	}

	/// <summary>Adds a round's win, kills and headshots to the mode's totals on the current map.</summary>
	private void setTJ(string mode, bool win, int kills, int headshots) {
		string key = mode + GameR.mapManager.curMapIndex;
		if(win) {
			PlayerPrefs.SetInt(key + "Win", PlayerPrefs.GetInt(key + "Win") + 1);
		}
		PlayerPrefs.SetInt(key + "Kills", PlayerPrefs.GetInt(key + "Kills") + kills);
		PlayerPrefs.SetInt(key + "Headshots", PlayerPrefs.GetInt(key + "Headshots") + headshots);
	}
}
