namespace GoogleMobileAds.iOS
{
    /// <summary>
    /// Represents an struct with boolean elements indicating ad types of ad loader to load.
    /// </summary>
    public struct NativeAdTypes
    {
        /// <summary>
        /// Indicates that the ad loader should load custom native ad.
        /// </summary>
        public bool CustomTemplateAd;

        /// <summary>
        /// Indicates that the ad loader should load app install ad.
        /// </summary>
        public bool AppInstallAd;

        /// <summary>
        /// Indicates that the ad loader should load content ad.
        /// </summary>
        public bool ContentAd;
    }
}
