using UnityEngine;

/// <summary>
/// The mode being played, and the open levels and best stars, stored per 0-based map. The first
/// level of each map is open from the start.
/// </summary>
public class ModeManagerR {
	public GameMode curMode;

	public int zombieModeLevel {
		get { return PlayerPrefs.GetInt("ZombieModeLevel", 1); }
	}

	public void SetZombieModeLevel(int level) {
		PlayerPrefs.SetInt("ZombieModeLevel", level);
	}

	public int getBombBreakModeLevel(int map) {
		return PlayerPrefs.GetInt("BombBreakModeLevel" + map, 1);
	}

	public void setBombBreakModeLevel(int map, int level) {
		PlayerPrefs.SetInt("BombBreakModeLevel" + map, level);
	}

	public int getHostageRescueModeLevel(int map) {
		return PlayerPrefs.GetInt("HostageRescueModeLevel" + map, 1);
	}

	public void setHostageRescueModeLevel(int map, int level) {
		PlayerPrefs.SetInt("HostageRescueModeLevel" + map, level);
	}

	public int getStars(GameMode mode, int map, int level) {
		return PlayerPrefs.GetInt("Stars" + mode + map + "_" + level);
	}

	public void setStars(GameMode mode, int map, int level, int stars) {
		PlayerPrefs.SetInt("Stars" + mode + map + "_" + level, stars);
	}
}
