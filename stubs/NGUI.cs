// Stand-in for NGUI's widgets, which these machines lack: a button runs its onClick list when
// the host sends it OnClick, a label holds its text and colour, a slider runs its onChange list when
// its value changes, and a tween does nothing, as nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour {
	public static UIButton current;
	public List<Action> onClick = new List<Action>();

	public void OnClick() {
		current = this;
		foreach (Action action in onClick) action();
		current = null;
	}
}

public class UILabel : MonoBehaviour {
	public string text = string.Empty;
	public Color color = Color.white;
}

public class UISlider : MonoBehaviour {
	public List<Action> onChange = new List<Action>();
	private float sliderValue;

	public float value {
		get { return sliderValue; }
		set {
			if (sliderValue == value) return;
			sliderValue = value;
			foreach (Action action in onChange) action();
		}
	}
}

public class TweenScale : MonoBehaviour {
	public void ResetToBeginning() {
	}

	public void PlayForward() {
	}
}
