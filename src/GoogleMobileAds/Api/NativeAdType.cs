namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A constant indicating ad types that an ad loader will load.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Indicates that an ad loader will load custom template ads.
        /// </summary>
        CustomTemplate,
    }
}
