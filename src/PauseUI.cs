/*
 * Pause panel. ShowQPause plays the open animation and calls ShowPauseDeleay, which freezes time,
 * saves the previous game state and loads the sensitivity and smoothing values into the sliders.
 * PauseBtnResponse either restores that state and time on Resume, or on Exit loads LScene
 * asynchronously with the same slider tracking as the game over panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PauseUI : MonoBehaviour {
	
	public static string LScene = "UI2";

	public GameObject qPause;
	
	private GameState preState;
	
	public UISlider sensitivity;
	
	public UISlider smoothSpeedSlider;
	
	public UILabel sensitivityValue;
	
	public UILabel smoothSpeedLabel;
	
	public TweenScale ts;
	
	public static PauseUI pauseUIScript;

	public UISlider slider;
	
	// Use this for initialization
	void Start () {
		pauseUIScript = this;
		qPause.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
	
	public void ShowPauseDeleay() {
	    Time.timeScale = 0f;
		preState = GameR.gameState;
        GameR.SetGameState(GameState.PAUSE);
	    // Slider position and setting are linked by v = s*0.5 - 0.1 and s = (v + 0.1)*2. A setting
	    // of 1.0 shows as 0.4 and reads back as 1.0, and a slider from 0 to 1 covers 0.2 to 2.2.
	    sensitivity.value = GameR.sensitivityValue*0.5f - 0.1f;
	    sensitivityValue.text = string.Empty + GameR.sensitivityValue;
        smoothSpeedSlider.value = GameR.smoothSpeed*0.5f - 0.1f;
		smoothSpeedLabel.text = string.Empty + GameR.smoothSpeed;
		qPause.SetActiveRecursively(true);
		slider.gameObject.SetActive(false);
	}
	
	public void ShowQPause() {
		Ads.ads.displayAdmob();
		Adunion4Unity.Instance.ShowFullScreenAd("11");
		Debug.Log("------ 11");
		ts.ResetToBeginning();
		ts.PlayForward();
		Ads.ads.showAllAds();
		ShowPauseDeleay();
	}
	
	public void SensitivityChange() {
	    // Only the in-memory value changes here; Resume passes it to SetSensitivityValue.
	    GameR.sensitivityValue = (sensitivity.value + 0.1f) * 2;
	    sensitivityValue.text = string.Empty + GameR.sensitivityValue.ToString("0.00");
	}
	
	public void SmoothSpeedChange() {
	    GameR.smoothSpeed = (smoothSpeedSlider.value + 0.1f) * 2 ;
		smoothSpeedLabel.text = string.Empty + GameR.smoothSpeed.ToString("0.00");
	}
	
	public void PauseBtnResponse() {
	    if(GameR.gameState == GameState.PROGRESS) {
			return;
		}
	    string btnname = BtnClick.btnname;
		if("Resume".Equals(btnname)) {
			Ads.ads.hideAdmob();
			Time.timeScale = 1f;
			// Restores the state saved when pausing rather than a fixed state.
			GameR.SetGameState(preState);
			qPause.SetActiveRecursively(false);
		    GameR.SetSensitivityValue(GameR.sensitivityValue);
		    GameR.SetSmoothSpeed(GameR.smoothSpeed);
			PlayUI.playUIScript.ShowPlay(true);
		}else if("Exit".Equals(btnname)) {
		    Adunion4Unity.Instance.ShowVideoAd("22");
		  AdVedioCallBack.Instance.SetCallback(new Action( UnityAds.unityads.HandleShowResult));
		    Ads.ads.displayAdmob();
			StartCoroutine(loadScene());
			ShowProgressUI();
			// Time must run again for the load. Invoke in OnGUI uses scaled time, so at a time
			// scale of zero CompleteSlider would never fire and the scene would stay held.
			Time.timeScale = 1f;
			GameR.gameManager.AddYDCount();
		}else if("GetFreeCoin".Equals(btnname)) {
		    UnityAds.unityads.ShowRewordAds();
		}
	}

	IEnumerator loadScene() {  
        GameR.async = Application.LoadLevelAsync(LScene);  
        GameR.async.allowSceneActivation = false;  
        yield return GameR.async;  
    }

	void OnGUI() {
	    if (GameR.gameState == GameState.PROGRESS) {  
            slider.value = GameR.async.progress;  
            if (GameR.async.progress >= 0.9f || GameR.async.isDone) { 
				Invoke("CompleteSlider", 0.1f);
                slider.value = 1;  
            }  
        }  
	}
    
	public void CompleteSlider() {
	    GameR.async.allowSceneActivation = true;  
	}
	
	public void ShowProgressUI() {  
        GameR.SetGameState(GameState.PROGRESS);  
        slider.gameObject.SetActive(true);  
    }  
}
