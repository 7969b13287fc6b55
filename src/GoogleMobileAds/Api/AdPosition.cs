using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The visual position on the screen to place an ad view.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Explicit numbers keep each position's value fixed even if members are reordered.
        /// </summary>
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5,
    }
}
