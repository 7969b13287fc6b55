using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Low level inteface representing a Google Mobile Ads AdLoader.
    /// </summary>
    interface IAdLoaderClient
    {
        /// <summary>
        /// Raised if an ad failed to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Raised when a custom native template ad is received.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Loads a new ad.
        /// </summary>
        /// <param name="request">The <c>AdRequest</c> to use.</param>
        void LoadAd(AdRequest request);
    }
}
