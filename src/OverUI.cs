/*
 * Drives the end-of-round panel. ShowGameOver sets the result text, records level unlocks for the
 * current mode and wears down the selected armor and gloves. It then calls ShowQOver, which fills
 * in kills, headshots, time and coins, grades shot accuracy into one to three stars, and advances
 * the mode's current level after a win. The stars appear one per second through Invoke, so grading
 * and animation sit in the same branch. ResponseQOverBtn routes the panel buttons by the name in
 * BtnClick.btnname: Restart and Next reload the loaded scene, while Menu starts an asynchronous
 * load of LScene that OnGUI tracks on the slider and CompleteSlider activates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OverUI : MonoBehaviour {

	/// <summary>
	/// Scene loaded by the Menu button; loadScene reads it when the coroutine starts.
	/// </summary>
	public static string LScene = "UI2";

	public GameObject qOver;

	public UILabel kills;

	public UILabel headShots;

	public UILabel time;

	public UILabel reward;

	public GameObject levelObj;

	public UILabel level;

	public GameObject nextLevelBtn;
	
	private bool btnEnable;

	public UILabel result;
	
	public UILabel mode;
	
	/// <summary>
	/// Set in Start so other scripts can reach the panel; it holds the last instance whose Start
	/// ran.
	/// </summary>
	public static OverUI overUIScript;
	
	private GameObject go1,go2,go3;
	
	public GameObject[] starsParent;
	
	public GameObject[] stars;
	
	public GameObject starBg;

	public UISlider slider;

	// Use this for initialization
	void Start () {
		// The panel starts hidden and is shown by ShowQOver.
		qOver.SetActive(false);
		overUIScript = this;
	}

	/// <summary>
	/// Called before each showing and before leaving for the menu, so stars from an earlier round
	/// do not stay lit while new ones are scheduled.
	/// </summary>
	private void ClearAllStars() {
		stars[0].SetActive(false);
		stars[1].SetActive(false);
		stars[2].SetActive(false);
	}

	/// <summary>
	/// These three are called by name through Invoke in ShowQOver, so renaming them stops the star
	/// animation without a compile error.
	/// </summary>
	public void star1() {
	    stars[0].SetActive(true);
	}
	
	public void star2() {
	    stars[1].SetActive(true);
	}
	
	public void star3() {
	   	stars[2].SetActive(true);
	}

	/// <summary>
	/// Scene activation is held back, so Unity pauses the load at progress 0.9 until CompleteSlider
	/// sets allowSceneActivation. The handle lives in GameR.async so OnGUI can read it.
	/// </summary>
	IEnumerator loadScene() {  
        GameR.async = Application.LoadLevelAsync(LScene);  
        GameR.async.allowSceneActivation = false;  
        yield return GameR.async;  
    }

	// Update is called once per frame
	void Update () {
	}

	public void ResponseQOverBtn() {
		// Presses are ignored while the menu scene loads, so a second tap cannot start another
		// load or reload.
		if(GameR.gameState == GameState.PROGRESS) {
			return;
		}
		string btnname = BtnClick.btnname;
		switch (btnname)
		{
        case "RestartBtn":
			PlayerRManager.player.blood = 100f;
			qOver.SetActive(false);
			Debug.Log("----- 17");
		Adunion4Unity.Instance.ShowFullScreenAd("17");
		Ads.ads.hideAdmob();
			// ShowQOver already advanced curSelectLevel after a win. Stepping it back here makes
			// Restart replay the same level in these three modes.
			if(GameR.gameManager.bWin) {
			   switch (GameR.modeManager.curMode)
			   {
					case GameMode.BreakBomb:
						BreakBombModeManager.curSelectLevel --;
						break;
					case GameMode.HostageRescue:
						HostageRescueModeManager.curSelectLevel --;
						break;
					case GameMode.ZombieMode:
						ZombieQModeManager.curSelectLevel --;
						break;
			   }
			}
			// Reloads the scene that is already loaded. curSelectLevel is unchanged after a loss
			// and was stepped back above after a win.
			Application.LoadLevel(Application.loadedLevel);
			break;
		// Unlike Restart and Next, this does not change scene at once. It clears the stars, starts
		// loadScene and switches to PROGRESS, and the scene only changes once OnGUI sees the load
		// reach 0.9.
		case "MenuBtn":
			Ads.ads.displayAdmob();
			Adunion4Unity.Instance.ShowVideoAd("22");
		AdVedioCallBack.Instance.SetCallback(new Action( UnityAds.unityads.HandleShowResult));
			ClearAllStars();
			GameR.gameManager.AddYDCount();
			StartCoroutine(loadScene());
			ShowProgressUI();
			break;
		// There is no step-back here, so the reload keeps the curSelectLevel that ShowQOver
		// advanced after the win. nextLevelBtn is set active only for wins in BreakBomb and
		// HostageRescue.
		case "NextLevelBtn":
			PlayerRManager.player.blood = 100f;
			qOver.SetActive(false);
			Debug.Log("----- 16");
		Adunion4Unity.Instance.ShowFullScreenAd("16");
		Ads.ads.hideAdmob();
			Application.LoadLevel(Application.loadedLevel);
			break;
		case "RateBtn":
			U3dCallAndroid.rateGame();
			break;
		case "ShareBtn":
			U3dCallAndroid.ShareOther();
			break;
		case "RankBtn":
			// Level tables are read with curMapIndex-1, while board numbers are offsets of
			// curMapIndex; for map 2 the boards are 2, 6 and 10 for BreakBomb, CompetitiveMode and
			// HostageRescue. Other modes open nothing.
			switch (GameR.modeManager.curMode)
            {
                case GameMode.BreakBomb:
					U3dCallAndroid.ShowLeaderboardsRequested(GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex-1), GameR.mapManager.curMapIndex);
					break;
				case GameMode.CompetitiveMode:
					PlayerRManager.player.getCTJ(GameR.mapManager.curMapIndex);
			   		U3dCallAndroid.ShowLeaderboardsRequested(PlayerRManager.player.CWin, 4+GameR.mapManager.curMapIndex);
					break;
				case GameMode.HostageRescue:
					U3dCallAndroid.ShowLeaderboardsRequested(GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex-1), 8+GameR.mapManager.curMapIndex);
			   	   break;
            }
			break;
		case "Game1":
			U3dCallAndroid.OpenDownload("com.sniper.spgw");
			break;
		case "GetFreeCoin":
			UnityAds.unityads.ShowRewordAds();
			break;
		}
	}

	/// <summary>
	/// Called from ShowGameOver after the result text and unlocks are set.
	/// </summary>
	void ShowQOver() {
		QDT.qdt.ShowResult(false, false);
		btnEnable = false;
		ClearAllStars();
		qOver.SetActive(true);
		slider.gameObject.SetActive(false);
	    if(GameR.gameManager.bWin) {
			GamePlayR.gameSoundResPlay.PlayWin();
			starBg.SetActive(true);
		}else {
			GamePlayR.gameSoundResPlay.PlayLost();
			starBg.SetActive(false);
		}
		PlayerR player = null;
		switch (GameR.modeManager.curMode)
		{
           case GameMode.CompetitiveMode:
		   case GameMode.SniperMode:
		   case GameMode.KnifeMode:
			// Kills are added to the player's running total in these three modes and in BreakBomb
			// and HostageRescue; ZombieMode and EliteMode add none.
			PlayerRManager.player.AddKillCount(GangsterQModeManager.killedCount);
			kills.text = string.Empty + GangsterQModeManager.killedCount;
			headShots.text = string.Empty + GangsterQModeManager.headshots;
			// Whole seconds since the mode's recorded start, truncated: a playTime of 10.0 and a
			// Time.time of 75.8 show 65.
			time.text = string.Empty + (int)(Time.time-GangsterQModeManager.playTime);
			int rewardCoin = GameManagerR.rewardCoins;
			// In these three modes the branches differ only in which stats record, CTJ, STJ or
			// KTJ, receives the win flag, kills and headshots.
			if(GameR.modeManager.curMode == GameMode.CompetitiveMode) {
		       reward.text = string.Empty + rewardCoin;
			   PlayerRManager.player.setCTJ(GameR.gameManager.bWin, GangsterQModeManager.killedCount, GangsterQModeManager.headshots);
			}else if(GameR.modeManager.curMode == GameMode.SniperMode) {
			   reward.text = string.Empty + rewardCoin;
			   PlayerRManager.player.setSTJ(GameR.gameManager.bWin, GangsterQModeManager.killedCount, GangsterQModeManager.headshots);
			}else if(GameR.modeManager.curMode == GameMode.KnifeMode) {
			   reward.text = string.Empty + rewardCoin;
			   PlayerRManager.player.setKTJ(GameR.gameManager.bWin, GangsterQModeManager.killedCount, GangsterQModeManager.headshots);
			}
			levelObj.SetActive(false);
			PlayerRManager.player.setCoins(PlayerRManager.player.coins + rewardCoin);
			if(GameR.gameManager.bWin) {
				player = PlayerRManager.player;
				// Accuracy is hits over shots: above 0.7 earns three stars, above 0.5 two,
				// otherwise one. For 8 hits in 10 shots perc is 0.8, so star1, star2 and star3
				// fire at 1, 2 and 3 seconds and ShowCBtn at 4. These modes only animate the stars
				// and save none.
				float perc = (float)player.shoothited/player.shootCount;
				if(perc > 0.7f) {
					Invoke("star1", 1f);
					Invoke("star2", 2f);
					Invoke("star3", 3f);
					Invoke("ShowCBtn", 4f);
				}else if(perc <= 0.7f && perc > 0.5f) {
				    Invoke("star1", 1f);
					Invoke("star2", 2f);
					Invoke("ShowCBtn", 3f);
				}else {//perc <= 0.5f
				    Invoke("star1", 1f);
					Invoke("ShowCBtn", 2f);
				}
			}else {
			    Invoke("ShowCBtn", 1f);
			}
			break;
		   case GameMode.ZombieMode:
			kills.text = string.Empty + ZombieQModeManager.killedCount;
			headShots.text = string.Empty + ZombieQModeManager.headshots;
			time.text = string.Empty + (int)(Time.time-ZombieQModeManager.playTime);
			reward.text = string.Empty + GameManagerR.rewardCoins;
			levelObj.SetActive(true);
			player = PlayerRManager.player;
			player.setCoins(player.coins+GameManagerR.rewardCoins);
			level.text = "L:" + ZombieQModeManager.curSelectLevel;
			if(GameR.gameManager.bWin) {
				float perc = (float)player.shoothited/player.shootCount;
				Debug.Log(player.shoothited);
				Debug.Log(player.shootCount);
				int stars = 0;
				Debug.Log("score:"+perc);
				if(perc > 0.7f) {
					stars = 3;
					Invoke("star1", 1f);
					Invoke("star2", 2f);
					Invoke("star3", 3f);
					Invoke("ShowCBtn", 4f);
				}else if(perc <= 0.7f && perc > 0.5f) {
					stars = 2;
				    Invoke("star1", 1f);
					Invoke("star2", 2f);
					Invoke("ShowCBtn", 3f);
				}else {//perc <= 0.5f
					stars = 1;
				    Invoke("star1", 1f);
					Invoke("ShowCBtn", 2f);
				}
				// Only the best grade is kept: stars are saved only when higher than the stored
				// count, so a one-star replay of a three-star level leaves three.
				int starsP = GameR.modeManager.getStars(GameR.modeManager.curMode, (GameR.mapManager.curMapIndex-1), ZombieQModeManager.curSelectLevel);
				if(stars > starsP) {
				    GameR.modeManager.setStars(GameR.modeManager.curMode, (GameR.mapManager.curMapIndex-1), ZombieQModeManager.curSelectLevel, stars);
				}
				// Advancing after saving keeps the stars on the level just played. Restart steps
				// this back, and Next reloads with it.
				ZombieQModeManager.curSelectLevel ++;
			}else {
			    Invoke("ShowCBtn", 1f);
			}
			break;
		   // No level, stars or kill total here; only the ETJ record and the coins change.
		   case GameMode.EliteMode:
			kills.text = string.Empty + EliteQModeManager.killedCount;
			headShots.text = string.Empty + EliteQModeManager.headshots;
			time.text = string.Empty + (int)(Time.time-EliteQModeManager.playTime);
			reward.text = string.Empty + GameManagerR.rewardCoins;
			levelObj.SetActive(false);
			PlayerRManager.player.setCoins(PlayerRManager.player.coins + GameManagerR.rewardCoins);
			PlayerRManager.player.setETJ(GameR.gameManager.bWin, EliteQModeManager.killedCount, EliteQModeManager.headshots);
			Invoke("ShowCBtn", 1f);
			break;
		   case GameMode.BreakBomb:
			PlayerRManager.player.AddKillCount(BreakBombModeManager.killedCount);
			kills.text = string.Empty + BreakBombModeManager.killedCount;
			headShots.text = string.Empty + BreakBombModeManager.headshots;
			time.text = string.Empty + (int)(Time.time-BreakBombModeManager.playTime);
			reward.text = string.Empty + GameManagerR.rewardCoins;
			levelObj.SetActive(true);
			player = PlayerRManager.player;
			player.setCoins(player.coins + GameManagerR.rewardCoins);
			level.text = "L" + BreakBombModeManager.curSelectLevel;
			if(GameR.gameManager.bWin) {
				float perc = (float)player.shoothited/player.shootCount;
				Debug.Log(player.shoothited);
				Debug.Log(player.shootCount);
				int stars = 0;
				Debug.Log("score:"+perc);
				// Unlike the ZombieMode grading, zero hits also earns three stars, so a win
				// without a landed shot gets the top grade.
				if(perc > 0.7f || player.shoothited == 0) {
					stars = 3;
					Invoke("star1", 1f);
					Invoke("star2", 2f);
					Invoke("star3", 3f);
					Invoke("ShowCBtn", 4f);
				}else if(perc <= 0.7f && perc > 0.5f) {
				    stars = 2;
					Invoke("star1", 1f);
					Invoke("star2", 2f);
					Invoke("ShowCBtn", 3f);
				}else {//perc <= 0.5f
				    stars = 1;
					Invoke("star1", 1f);
					Invoke("ShowCBtn", 2f);
				}
				int starsP = GameR.modeManager.getStars(GameR.modeManager.curMode, (GameR.mapManager.curMapIndex-1), BreakBombModeManager.curSelectLevel);
				if(stars > starsP) {
				    GameR.modeManager.setStars(GameR.modeManager.curMode, (GameR.mapManager.curMapIndex-1), BreakBombModeManager.curSelectLevel, stars);
				}
				BreakBombModeManager.curSelectLevel++;
			}else {
			    Invoke("ShowCBtn", 1f);
			}
			break;
		   // Same flow as BreakBomb, using the HostageRescue counters and level.
		   case GameMode.HostageRescue:
			PlayerRManager.player.AddKillCount(HostageRescueModeManager.killedCount);
			kills.text = string.Empty + HostageRescueModeManager.killedCount;
			headShots.text = string.Empty + HostageRescueModeManager.headshots;
			time.text = string.Empty + (int)(Time.time-HostageRescueModeManager.playTime);
			reward.text = string.Empty + GameManagerR.rewardCoins;
			levelObj.SetActive(true);
			player = PlayerRManager.player;
			player.setCoins(player.coins + GameManagerR.rewardCoins);
			level.text = "L" + HostageRescueModeManager.curSelectLevel;
			if(GameR.gameManager.bWin) {
				float perc = (float)player.shoothited/player.shootCount;
				Debug.Log(player.shoothited);
				Debug.Log(player.shootCount);
				int stars = 0;
				Debug.Log("score:"+perc);
				if(perc > 0.7f || player.shoothited == 0) {
					stars = 3;
					Invoke("star1", 1f);
					Invoke("star2", 2f);
					Invoke("star3", 3f);
					Invoke("ShowCBtn", 4f);
				}else if(perc <= 0.7f && perc > 0.5f) {
				    stars = 2;
					Invoke("star1", 1f);
					Invoke("star2", 2f);
					Invoke("ShowCBtn", 3f);
				}else {//perc <= 0.5f
				    stars = 1;
					Invoke("star1", 1f);
					Invoke("ShowCBtn", 2f);
				}
				int starsP = GameR.modeManager.getStars(GameR.modeManager.curMode, (GameR.mapManager.curMapIndex-1), HostageRescueModeManager.curSelectLevel);
				if(stars > starsP) {
				    GameR.modeManager.setStars(GameR.modeManager.curMode, (GameR.mapManager.curMapIndex-1), HostageRescueModeManager.curSelectLevel, stars);
				}
				HostageRescueModeManager.curSelectLevel++;
			}else {
			    Invoke("ShowCBtn", 1f);
			}
			break;
		}
		
		// Hides the in-play HUD once the panel is filled.
		PlayUI.playUIScript.ShowPlay(false);
		ShowRateDelay();
	}

	void EnableBtn() {
		btnEnable = true;
	}

	void ShowRateDelay() {
	}

	/// <summary>
	/// Reason 1 on a loss shows TIME UP; any other reason on a loss shows YOU FAIL. The switch to
	/// QGAMEOVER comes before the panel is filled.
	/// </summary>
	public void ShowGameOver(int reason) {
	    
		Debug.Log("----- 12");
		Adunion4Unity.Instance.ShowFullScreenAd("12");
		Ads.ads.displayAdmob();
		GameR.SetGameState(GameState.QGAMEOVER);
		if(GameR.gameManager.bWin) {
			result.text = "YOU WIN!";
			result.color = Color.green;
			int levelNum = 1;
			switch (GameR.modeManager.curMode)
            {
                case GameMode.BreakBomb:
					levelNum = GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex-1);
					// Winning the highest reached level raises the stored level by one. With a
					// stored level of 3, winning level 3 stores 4, while winning level 2 leaves 3.
					// ShowQOver later writes the same level text, since its increment comes after.
					if(BreakBombModeManager.curSelectLevel >= levelNum){
					     GameR.modeManager.setBombBreakModeLevel(GameR.mapManager.curMapIndex-1, levelNum+1);
					}
				    levelObj.SetActive(true);
				    level.text = "L" + BreakBombModeManager.curSelectLevel;
				    nextLevelBtn.SetActive(true);
					break;
				case GameMode.HostageRescue:
					levelNum = GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex-1);
					if(HostageRescueModeManager.curSelectLevel >= levelNum){
					     GameR.modeManager.setHostageRescueModeLevel(GameR.mapManager.curMapIndex-1, levelNum+1);
					}
				    levelObj.SetActive(true);
				    level.text = "L" + HostageRescueModeManager.curSelectLevel;
				    nextLevelBtn.SetActive(true);
			   	   break;
				case GameMode.CompetitiveMode:
					levelObj.SetActive(false);
				    nextLevelBtn.SetActive(false);
					break;
				case GameMode.ZombieMode:
					// ZombieMode compares against the single zombieModeLevel rather than a per-map
					// level.
					if(ZombieQModeManager.curSelectLevel >= GameR.modeManager.zombieModeLevel) {
					     GameR.modeManager.SetZombieModeLevel(ZombieQModeManager.curSelectLevel+1);
					}
					break;
				default:
					levelObj.SetActive(false);
					nextLevelBtn.SetActive(false);
				    break;
			}
		}else {
			if(reason == 1) {
			    result.text = "TIME UP";
				result.color = Color.red;
			}else {
			    result.text = "YOU FAIL";
			    result.color = Color.gray;
			}
		    nextLevelBtn.SetActive(false);
		}
		// Every finished round, won or lost, lowers the selected armor's damage by one, and one
		// unit is used up when damage reaches 0. With count 2 and damage 1, the round leaves
		// damage 0 and count 1.
		PropR armor = GameR.propManager.getCurSelectedArmor();
		if(armor.getCount() > 0) {
		    armor.setDamage(armor.getDamage()-1, false);
			
			if(armor.getDamage() <= 0) {
			     armor.setCount(armor.getCount()-1, false);
			}
			Debug.Log("armor.getDamage():"+armor.getDamage());
		}
		PropR gloves = GameR.propManager.getCurSelectedGloves();
		if(gloves.getCount() > 0) {
		    gloves.setDamage(gloves.getDamage()-1, false);
			if(gloves.getDamage() <= 0) {
			     gloves.setCount(gloves.getCount()-1, false);
			}
			Debug.Log("gloves.getDamage():"+gloves.getDamage());
		}
		// ShowQOver runs after the result and unlocks are set, so its level display and star
		// saving see the level before its own increment.
		ShowQOver();
		Ads.ads.showAllAds();
	}

	void ShowCBtn() {
	}

	/// <summary>
	/// While loading, this mirrors the load progress on the slider. Once progress reaches 0.9,
	/// where a held load waits, it schedules CompleteSlider and shows the bar full.
	/// </summary>
	void OnGUI() {
	    if (GameR.gameState == GameState.PROGRESS) {  
            slider.value = GameR.async.progress;  
            if (GameR.async.progress >= 0.9f || GameR.async.isDone) { 
				Invoke("CompleteSlider", 0.1f);
                slider.value = 1;  
            }  
        }  
	}
    
	/// <summary>
	/// Lets the held load finish, so the loaded scene replaces this one.
	/// </summary>
	public void CompleteSlider() {
	    GameR.async.allowSceneActivation = true;  
	}
	
	/// <summary>
	/// Entering PROGRESS turns on OnGUI's tracking and makes the button handler ignore further
	/// presses.
	/// </summary>
	public void ShowProgressUI() {  
        GameR.SetGameState(GameState.PROGRESS);  
        slider.gameObject.SetActive(true);  
    }  
}
