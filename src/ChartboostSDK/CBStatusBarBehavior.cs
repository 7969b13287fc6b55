namespace ChartboostSDK
{
    // How Chartboost ads treat the status bar.
    public enum CBStatusBarBehavior
    {
        /// <summary>
        /// Ignore is zero, so an unset field defaults to ignoring the status bar.
        /// </summary>
        Ignore = 0,
        RespectButtons = 1,
        Respect = 2,
    }
}
