/*
 * Runs the main menu panel and routes its buttons by button name to store screens, ad calls,
 * sharing, rating or the exit panel. The static flags bStarted and bFirstMenu outlive this
 * component, so only the first Start shows the menu. Later Starts skip the menu and open the
 * weapon or level screen of StoreFps1 instead. Escape also opens the exit panel.
 */
using UnityEngine;

public class MenuFps1 : MonoBehaviour {
	public static MenuFps1 menuScript;
	
	public GameObject menuFps1;
	public static bool bStarted = false;
    public static bool bFirstMenu = true;

	// Use this for initialization
	void Start () {
		// Player blood is reset to 100 on every Start, whichever screen follows.
		PlayerRManager.player.blood = 100;
		menuScript = this;
		if(!bStarted){
			ShowMenu();
		}else{
			// Integer Random.Range excludes the upper bound, so this yields 0 or 1 and each screen
			// is picked about half the time.
			if(Random.Range(0,2)==0){
				StoreFps1.storeScript.ShowWp();
				menuFps1.SetActive(false);
			}else{
				StoreFps1.storeScript.ShowLevel(false);
				menuFps1.SetActive(false);
            }
		}
		// Set after the check so that only the very first Start takes the ShowMenu branch.
		bStarted = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape)){
			Ads.ads.showAllAds();
			ShowExitDeleay();
		}
	}
	
	void DeleayShowLevel(){
		Ads.ads.showAllAds();
		StoreFps1.storeScript.ShowLevel(false);
		menuFps1.SetActive(false);
	}
	
	public void OnClick() {
		string bName = UIButton.current.gameObject.name;
		Debug.Log(bName);
		switch(bName){
			case "GetFreeCoin":
				UnityAds.unityads.ShowRewordAds();
				break;
			case "PlayBtn":
				{
                        Adunion4Unity.Instance.CloseMaskLogo();
                        Adunion4Unity.Instance.ShowFullScreenAd("15");
                        Debug.Log("-----  15");
						StoreFps1.storeScript.ShowLevel(false);
						menuFps1.SetActive(false);
                        
						// bFirstShowed is set only when no game has been played yet and the
						// interstitial call returns true.
						if(!Ads.bPlayedGame && Ads.ads.showAdMobInterstitialOnly()){
							Ads.bFirstShowed = true;
						}
				}
				break;
			case "ShopBtn":
				{
					StoreFps1.storeScript.ShowShop();
					menuFps1.SetActive(false);
				}
				break;
			case "SettingBtn":
				{
                        Adunion4Unity.Instance.CloseMaskLogo();
                        Adunion4Unity.Instance.ShowFullScreenAd("18");
                        Debug.Log("----- 18");
                        StoreFps1.storeScript.ShowSetting();
						menuFps1.SetActive(false);
				}
				break;
			case "MoreBtn":
				{
					Adunion4Unity.Instance.MoreGame();
				}
				break;
			case "ExitBtn":
				{
					// AdMob is tried only if the Chartboost call returns false.
					if(!Ads.ads.showChartboostOnly()){
						Ads.ads.showAdMobInterstitialOnly();
					}
						ExitFps1.exitScript.ShowExit(true);
				}
				break;
			case "ShareBtn":
				U3dCallAndroid.ShareOther();
				break;
			case "RateBtn":
				U3dCallAndroid.rateGame();
				break;
			case "Game1":
				U3dCallAndroid.OpenDownload("com.example.othergame3");
				break;
		}
		// Plays for every click, even names matching no case.
		GameSoundResR.gameSoundRes.ButtonClick();
	}
	
	void ShowExitDeleay(){
		ExitFps1.exitScript.ShowExit(true);
	}
	
	public void ShowMenu(){
        
		GameR.gameState = GameState.MENU;
		menuFps1.SetActive(true);
        Adunion4Unity.Instance.ShowMaskLogo();
       // Placement "10" is shown on the first ShowMenu call only, since the flag is never set back
       // to true.
       if (bFirstMenu)
        {
            bFirstMenu = false;
            Adunion4Unity.Instance.ShowFullScreenAd("10");
        }

       
	}
}
