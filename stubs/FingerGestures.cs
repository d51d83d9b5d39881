// Stand-in for FingerGestures' sample base and sample UI, which these machines lack: at Start the
// sample's help text goes to the help label, and StatusText writes the status label.
using UnityEngine;
using UnityEngine.UI;

public class SampleBase : MonoBehaviour {
	protected SampleUI UI;

	protected virtual string GetHelpText() {
		return string.Empty;
	}

	protected virtual void Start() {
		UI = GetComponent<SampleUI>();
		UI.helpText.text = GetHelpText();
	}
}

public class SampleUI : MonoBehaviour {
	public Text helpText;
	public Text statusText;

	public string StatusText {
		get { return statusText.text; }
		set { statusText.text = value; }
	}
}
