using UnityEngine;

/// <summary>
/// Put on a button before its UIButton, so the button's name is stored before the screen's handler
/// reads it.
/// </summary>
public class BtnClick : MonoBehaviour {
	public static string btnname;

	void OnClick () {
		btnname = gameObject.name;
	}
}
