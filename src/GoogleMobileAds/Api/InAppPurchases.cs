namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A constant indicating the reason an in-app purchase was resolved.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Indicates the purchase could not be completed due to a technical reason (e.g. failed to
        /// load an ad) and are unsure if the user received the value associated with what they
        /// clicked in the ad.
        /// </summary>
        Failure = 0,

        /// <summary>
        /// Indicates the purchase was successful.
        /// </summary>
        Success = 1,

        /// <summary>
        /// Indicates the user elected to cancel the purchase process.
        /// </summary>
        Cancelled = 2,

        /// <summary>
        /// Indicates the item was not purchasable. This could be due to various reasons,
        /// including an invalid product identifier.
        /// </summary>
        InvalidProduct = 3,
    }

    /// <summary>
    /// Represents the content of a specific in-app purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the identifier of the purchased product.
        /// </summary>
        /// <returns>The product identifier.</returns>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution of the current pending in-app purchase.
        /// </summary>
        /// <param name="resolution">The purchase resolution classification.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }

    /// <summary>
    /// Represents a callback object to handle an in-app purchase.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Invoked when the user has selected a product to purchase.
        /// </summary>
        /// <param name="purchase">The purchase resolution.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }

    /// <summary>
    /// Represents the content of a specific in-app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the identifier of the purchased product.
        /// </summary>
        /// <returns>The product identifier.</returns>
        string ProductId { get; }

        /// <summary>
        /// Finishes purchase associated with this result.
        /// </summary>
        void FinishPurchase();
    }

    /// <summary>
    /// Represents callback objects to handle an in-app purchase.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes a completed purchase on Android or iOS.
        /// </summary>
        /// <param name="result">Represents the result of an in-app purchase.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Determines if a sku/product is valid according to internally cached information.
        /// </summary>
        /// <returns><c>true</c>, if it is valid purchase, <c>false</c> otherwise.</returns>
        /// <param name="sku">Product's identifier.</param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Has no summary, unlike the members above. Every implementer must supply this key string,
        /// on iOS as well as Android, because an interface cannot leave a member optional.
        /// </summary>
        string AndroidPublicKey { get; }
    }
}
