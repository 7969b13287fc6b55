/*
 * Sets up and shows ads from three networks and opens store links. The first Start copies
 * inspector settings into static fields, guarded by the static FirstTimeFlag, then creates the
 * AdMob banner and interstitial, initializes Unity Ads and caches a Chartboost interstitial. The
 * static show, hide and link methods use the objects and values stored there, so they find them
 * unset if they are called before that first Start has run.
 */
using UnityEngine;
using System;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using ChartboostSDK;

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
        // The flag is static and never cleared, so only the first TsAdsManager to start configures
        // ads; later instances skip setup.
        if (!FirstTimeFlag)
			{
                FirstTimeFlag = true;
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
		// The stored position name is parsed back into AMPosition and then cast to AdPosition.
		// That cast goes by numeric value, so the two enums must line up for the banner to appear
		// where chosen.
		banner = new BannerView (AMBannerLoc, AdSize.Banner, (AdPosition)(AMPosition)Enum.Parse (typeof(AMPosition), BannerPosLoc));
		banner.LoadAd (createAdRequest ());
    }

    public static void InitializeAdmobInterstitial ()
	{
		interstitial = new InterstitialAd (AMInterstitialLoc);
		interstitial.LoadAd (createAdRequest ());
    }

    public static void ShowAdmobInterstitial ()
	{
		interstitial.Show ();
    }


    // banner ad


    private static AdRequest createAdRequest ()
	{
		// Only the Game2D genre tags requests for child-directed treatment; Game3D and every other
		// genre get a plain request.
		if (GameGenreLoc.Equals ("Game2D"))
		{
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
		banner.Show ();
	}

	public static void HideAdmob ()
	{
		banner.Hide ();
	}

	#endregion

	#region Unity

	public  void InitializeUnityAds ()
	{
		Advertisement.Initialize (AndroidUnityIDLoc);
    }

	public static void ShowUnityAd ()
	{
		// Shows a Unity ad only when one is ready; otherwise the call does nothing.
		if (Advertisement.IsReady ())
			Advertisement.Show ();
	}



	#endregion

	#region Chartboost

    private void InitializeChartboost()
    {
		Chartboost.cacheInterstitial (CBLocation.Default);
    }

	public static void ShowChartboost()
	{
		Chartboost.showInterstitial (CBLocation.Default);
    }

	#endregion

	public static void RateUs()
	{
		// Builds the store details link from the package name copied in Start.
		Application.OpenURL ("market://details?id=" + GooglePackageLoc);
	}

	public static void LoadMoreFun()
	{
		// Searches the store for the publisher name taken from the GameAccount enum value.
		Application.OpenURL ("market://search?q=pub:" + AccountNameLoc);
    }

}
