// Stand-ins for the ad services (Google Mobile Ads, Unity Ads, Chartboost). Not rebuilt: each call
// prints what the service would do, e.g. "ad: AdMob interstitial shown".
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		internal bool childDirected;

		public class Builder
		{
			bool childDirected;
			public Builder TagForChildDirectedTreatment(bool tag) { childDirected = tag; return this; }
			public AdRequest Build() => new AdRequest { childDirected = childDirected };
		}

		public override string ToString() => childDirected ? " (child-directed)" : "";
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class CustomNativeEventArgs : EventArgs { }

	public class BannerView
	{
		readonly string adUnitId;
		readonly Enum position;
		public BannerView(string adUnitId, AdSize adSize, Enum position) { this.adUnitId = adUnitId; this.position = position; }
		public void LoadAd(AdRequest request) => Debug.Log("ad: AdMob banner " + adUnitId + " loaded at " + position + request);
		public void Show() => Debug.Log("ad: AdMob banner shown");
		public void Hide() => Debug.Log("ad: AdMob banner hidden");
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;
		public void LoadAd(AdRequest request) => Debug.Log("ad: AdMob interstitial " + adUnitId + " loaded" + request);
		public void Show() => Debug.Log("ad: AdMob interstitial shown");
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static string gameId;
		public static void Initialize(string id) { gameId = id; Debug.Log("ad: Unity Ads initialised with " + id); }
		/// <summary>
		/// IsReady here is true as soon as Initialize has received a non-null id, whereas Unity Ads
		/// reports readiness only once an ad has loaded.
		/// </summary>
		public static bool IsReady() => gameId != null;
		public static void Show() => Debug.Log("ad: Unity ad shown");
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation { name = "Default" };
		string name;
		public override string ToString() => name;
	}

	public static class Chartboost
	{
		public static void cacheInterstitial(CBLocation location) => Debug.Log("ad: Chartboost interstitial cached at " + location);
		public static void showInterstitial(CBLocation location) => Debug.Log("ad: Chartboost interstitial shown at " + location);
	}
}
