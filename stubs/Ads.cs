// Stand-ins for the ad SDKs (Adunion4Unity, its video callback, the Ads mediator, UnityAds), which
// these machines lack: each call prints itself. No ad is ever shown, so the calls that report a
// shown ad return false, and no reward is granted.
using System;
using UnityEngine;

public class Adunion4Unity {
	public static readonly Adunion4Unity Instance = new Adunion4Unity();

	public void ShowFullScreenAd(string id) { Debug.Log("ad: ShowFullScreenAd(" + id + ")"); }
	public void ShowVideoAd(string id) { Debug.Log("ad: ShowVideoAd(" + id + ")"); }
	public void ShowMaskLogo() { Debug.Log("ad: ShowMaskLogo()"); }
	public void CloseMaskLogo() { Debug.Log("ad: CloseMaskLogo()"); }
	public void MoreGame() { Debug.Log("ad: MoreGame()"); }
	public void ExitGame() { Debug.Log("ad: ExitGame()"); }
}

public class AdVedioCallBack {
	public static readonly AdVedioCallBack Instance = new AdVedioCallBack();

	/// <summary>Kept for a video that ends; none is shown, so it is never called.</summary>
	public void SetCallback(Action callback) { Debug.Log("ad: SetCallback(" + callback.Method.Name + ")"); }
}

public class Ads {
	public static readonly Ads ads = new Ads();
	public static bool bPlayedGame;
	public static bool bFirstShowed;

	public void showAllAds() { Debug.Log("ad: showAllAds()"); }
	public bool showAdMobInterstitialOnly() { Debug.Log("ad: showAdMobInterstitialOnly()"); return false; }
	public bool showChartboostOnly() { Debug.Log("ad: showChartboostOnly()"); return false; }
	public void displayAdmob() { Debug.Log("ad: displayAdmob()"); }
	public void hideAdmob() { Debug.Log("ad: hideAdmob()"); }
}

public class UnityAds {
	public static readonly UnityAds unityads = new UnityAds();

	public void ShowRewordAds() { Debug.Log("ad: ShowRewordAds()"); }
	public void HandleShowResult() { Debug.Log("ad: HandleShowResult()"); }
}
