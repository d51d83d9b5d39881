using UnityEngine;
#if UNITY_IPHONE
#endif

public class U3dCallAndroid {
    public static GameObject payObj;
    public static string payRetMethod;

    public static bool bOK = true;
	public static string networkResult = string.Empty;

    public static bool isNetworkReachable()
    {
		return true;
    }
	public static void ShowMoreGames() {
		try{
			using AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            using AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"); //如果上面声明提出来成为全局变量，这句如果执行在，会报错，Android JNI:no current activiy，说明activity以及被杀了）
            activity.Call("showMoreGame",false);
		}
        catch
        {
            Debug.Log("error! without moregame button!");
        }
	}
	
	public static void rateGame()
    {
        try
        {
			using AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            using AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"); //如果上面声明提出来成为全局变量，这句如果执行在，会报错，Android JNI:no current activiy，说明activity以及被杀了）
            activity.Call("rateGame");
        }
        catch
        {
            Debug.Log("error! without rateus button!");
        }
    }
	
	public static void showRateGame()
    {
        try
        {
			using AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            using AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"); //如果上面声明提出来成为全局变量，这句如果执行在，会报错，Android JNI:no current activiy，说明activity以及被杀了）
            activity.Call("showRateGame");
        }
        catch
        {
            Debug.Log("error! without rateus button!");
        }
    }
    
	public static void ShareOther(){
		try{
			using AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            using AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"); //如果上面声明提出来成为全局变量，这句如果执行在，会报错，Android JNI:no current activiy，说明activity以及被杀了）
            activity.Call("ShareOther");
		}
        catch
        {
            Debug.Log("error! without share button!");
        }
	}
    
	public static void OpenExitDialog()
    {
        try
        {
			using AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            using AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"); //如果上面声明提出来成为全局变量，这句如果执行在，会报错，Android JNI:no current activiy，说明activity以及被杀了）
            activity.Call("openExitDialog");
        }
        catch
        {
            Debug.Log("error! without rateus button!");
        }
    }
    
	public static void OpenDownload(string pName){
		try{
		      Adunion4Unity.Instance.MoreGame();
		}catch{
			Debug.Log("error! with dowanload!");
		}
	}
	
	public static void ShowLeaderboardsRequested(int maxlevel,int type)
    {
        try
        {
            using AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            using AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"); //如果上面声明提出来成为全局变量，这句如果执行在，会报错，Android JNI:no current activiy，说明activity以及被杀了）
            string[] args = new string[1];
            args[0] = maxlevel+"";
            if (type == 0)
                activity.Call("showLeaderboard");
            if (type == 1)
                activity.Call("showLeaderboardScore", args);
            if (type == 2)
                activity.Call("showLeaderboardGame",args);
            if (type == 3)
                activity.Call("showAchievements");
            if (type == 4)
                activity.Call("showEvents");
        }
        catch
        {
            Debug.Log("error! without leaderboard!");
        }
    }
    public static void ShowAchievementsRequested(int maxlevel)
    {
    }

    public static void showQuests(int quest)
    {
   
        try
        {
            using AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            using AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"); //如果上面声明提出来成为全局变量，这句如果执行在，会报错，Android JNI:no current activiy，说明activity以及被杀了）
            string[] args = new string[1];
            args[0] = quest + "";
            activity.Call("ShowQuests",args);
          
        }
        catch
        {
            Debug.LogError("Failed to gamePlay!");
        }          

    }


}
