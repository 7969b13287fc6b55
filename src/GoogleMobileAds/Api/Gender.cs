namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender attributes used in publisher provided targeting information.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is zero, so an unset Gender field defaults to Unknown.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2,
    }
}
