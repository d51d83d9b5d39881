using UnityEngine;

/// <summary>
/// The win and lose banners shown over the round.
/// </summary>
public class QDT : MonoBehaviour {
	public static QDT qdt;

	public GameObject winObj;

	public GameObject lostObj;

	void Awake () {
		qdt = this;
	}

	public void ShowResult(bool bShow, bool bWin) {
		winObj.SetActive(bShow && bWin);
		lostObj.SetActive(bShow && !bWin);
	}
}
