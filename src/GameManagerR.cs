/*
 * Holds the round's win flag and reward, and increments the stored YDCount.
 */
using UnityEngine;

public class GameManagerR {
	public static int rewardCoins;

	public bool bWin;

	public void AddYDCount() {
		PlayerPrefs.SetInt("YDCount", PlayerPrefs.GetInt("YDCount") + 1);
	}
}
