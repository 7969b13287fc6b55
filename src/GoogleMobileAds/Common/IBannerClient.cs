using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Low level interface representing a Google Mobile Ads banner.
    /// </summary>
    interface IBannerClient
    {
        /// <summary>
        /// Raised when an ad is received.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Raised if an ad failed to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Raised when a banner is clicked.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// Raised when a banner action overlay is closed.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// Raised when a banner has left the application.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Creates an instance of a banner ad with given size and position.
        /// </summary>
        /// <param name="adSize">A dimension associated with a banner.</param>
        /// <param name="position">A position of the container that the associated banner view is
        /// anchored to.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads a new ad
        /// </summary>
        /// <param name="request">The <c>AdRequest</c> to use.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the banner ad.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner ad.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner ad on the native layer before releasing the reference on the C#
        /// side.
        /// </summary>
        void DestroyBannerView();
    }
}
