using UnityEngine;

/// <summary>
/// The menu's weapon, level, shop and setting panels; showing one hides the others.
/// </summary>
public class StoreFps1 : MonoBehaviour {
	public static StoreFps1 storeScript;

	public GameObject wp;

	public GameObject level;

	public GameObject shop;

	public GameObject setting;

	// Set in Awake, since MenuFps1.Start already uses it.
	void Awake () {
		storeScript = this;
	}

	private void Show(GameObject panel) {
		wp.SetActive(panel == wp);
		level.SetActive(panel == level);
		shop.SetActive(panel == shop);
		setting.SetActive(panel == setting);
	}

	public void ShowWp() {
		Show(wp);
	}

	/// <summary>Every caller passes false; the flag is not read.</summary>
	public void ShowLevel(bool bBack) {
		Show(level);
	}

	public void ShowShop() {
		Show(shop);
	}

	public void ShowSetting() {
		Show(setting);
	}
}
