using UnityEngine;
using System;
using GoogleMobileAds.Api;

[System.Serializable]
public enum AMPosition
{
	Top,
	Bottom,
}
[System.Serializable]
public enum AccountName
{
    velnotix,
    jaldetec,
    bravonor,
}
[System.Serializable]
public enum GameType
{
    Game2D,
    Game3D,
}

public class TsAdsManager : MonoBehaviour
{
    [Header("Google Ad Id's")]
	public string PSBannerID = string.Empty;
	[Space(8)]
	public string PSInterstitialID = string.Empty;
	[Space(8)]
	public string PSUnityID = string.Empty;
	[Space(20)]
	public string GooglePackage = string.Empty;
	[Header("Apple Ad Id's")]
	[Space(8)]
	public string APBannerID = string.Empty;
	[Space(8)]
	public string APInterstitialID = string.Empty;
	[Space(8)]
	public string APUnityID = string.Empty;
	[Space(8)]
	public string AppleURL = string.Empty;
	[Space(20)]
	public AMPosition BannerPosition;
	[Space(20)]
	public AccountName GameAccount;
    [Space(20)]
    public GameType GameGenre;
    public bool IOSBannerTest;
	private static string AMBannerLoc;
	private static string AMInterstitialLoc;
	private static string AndroidUnityIDLoc;
	private static string IOSUnityIDLoc;
	private static string AppleUrlLoc;
	private static string BannerPosLoc;
	private static string GooglePackageLoc;
	private static string AccountNameLoc;
	private static string GameGenreLoc;
	private static bool BannerTestLoc;
    public static bool FirstTimeFlag=false;
    public static BannerView banner;
    public static InterstitialAd interstitial;


	void Start ()
	{
        // The static flag makes setup run once per app session, even if the manager is present in
        // several scenes.
        if (!FirstTimeFlag)
			{
                FirstTimeFlag = true;
				// Enum names are stored as strings; createAdRequest compares against "Game2D" and
				// "Game3D".
				BannerPosLoc = BannerPosition.ToString ();
				AccountNameLoc = GameAccount.ToString ();
                GameGenreLoc = GameGenre.ToString();
				AMBannerLoc = PSBannerID;
				AMInterstitialLoc = PSInterstitialID;
				AndroidUnityIDLoc = PSUnityID;
				GooglePackageLoc = GooglePackage;
				
				InitializeAdmobBanner ();
				InitializeAdmobInterstitial ();
				InitializeUnityAds ();
				InitializeChartboost ();

			
			}



	}


	#region Google

	// interstitial AD

	private static void InitializeAdmobBanner ()
	{

    }

    public static void InitializeAdmobInterstitial ()
	{

    }

    public static void ShowAdmobInterstitial ()
	{

    }


    // banner ad


    private static AdRequest createAdRequest ()
	{
		// GameGenreLoc is only set in Start; calling this before Start has run throws on a null
		// string.
		if (GameGenreLoc.Equals ("Game2D"))
		{
			// 2D games tag requests for child-directed treatment; 3D and any other value send a
			// plain request.
			return new AdRequest.Builder ()
				
				.TagForChildDirectedTreatment (true)
				
				.Build ();
        }
        else if (GameGenreLoc.Equals("Game3D"))
        {
            return new AdRequest.Builder()
               
				.Build();
        }
        else
        {
            return new AdRequest.Builder()

				.Build();
        }
    }

	public static void VisibleAdmob ()
	{
       
	}

	public static void HideAdmob ()
	{
       
	}

	#endregion

	#region Unity

	public  void InitializeUnityAds ()
	{


    }

	public static void ShowUnityAd ()
	{

	}



	#endregion

	#region Chartboost

    private void InitializeChartboost()
    {
      
    }

	public static void ShowChartboost()
	{
      

    }

	#endregion

	public static void RateUs()
	{
	}

	public static void LoadMoreFun()
	{
    }

}
