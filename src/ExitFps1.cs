using UnityEngine;

public class ExitFps1 : MonoBehaviour {
	public static ExitFps1 exitScript;
	public GameObject exitFps1;
	private GameState preState;



	public GameObject exit;
	public GameObject rate;

	public TweenScale ts;

	// Use this for initialization
	void Start () {
		// Other screens reach this panel through exitScript, so it stays null until this Start has
		// run.
		exitScript = this;
		exitFps1.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnClick() {
		// Buttons are told apart by GameObject name, so renaming one in the scene stops its case
		// from matching.
		string bName = UIButton.current.gameObject.name;
		Debug.Log(bName);
		switch(bName){
			case "Exit":
					Application.Quit();
				break;
			case "Rate":
				U3dCallAndroid.rateGame();
				break;
			case "Close":
				exitFps1.SetActive(false);
				GameR.SetGameState(preState);
				break;
			case "Game1":
				U3dCallAndroid.OpenDownload("com.example.othergame1");
				break;
			case "Game2":
				U3dCallAndroid.OpenDownload("com.example.othergame2");
				break;
		}
		GameSoundResR.gameSoundRes.ButtonClick();
	}
	
	/// <summary>
	/// bExit is not read; the placement "13" ad is requested before the exit flow starts.
	/// The flow ends by showing the exit panel, whose Close restores the state kept here.
	/// </summary>
	public void ShowExit(bool bExit){
		preState = GameR.gameState;
        Debug.Log("----- 13");
        Adunion4Unity.Instance.ShowFullScreenAd("13");
		Adunion4Unity.Instance.ExitGame ();
		exitFps1.SetActive(true);
	}
}
