namespace ChartboostSDK
{
    // Reasons a Chartboost click could fail.
    public enum CBClickError
    {
        /// <summary>
        /// Explicit numbers keep each reason's value fixed regardless of member order.
        /// </summary>
        UriInvalid = 0,
        UriUnrecognized = 1,
        AgeGateFailure = 2,
        Internal = 3,
    }
}
