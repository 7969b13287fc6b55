using System.Collections.Generic;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Low level interface representing a custom native This an interface that handles
    /// Native ad
    /// </summary>
    interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Gets the current ad template ID.
        /// </summary>
        /// <returns>The current ad template ID.</returns>
        string GetTemplateId();

        /// <summary>
        /// Gets the array representing the native ad image with @key@.
        /// </summary>
        /// <returns>The image bytes.</returns>
        /// <param name="key">Key.</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Gets the current available ad asset names.
        /// </summary>
        /// <returns>The current available ad asset names.</returns>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Gets the native ad text with @key@.
        /// </summary>
        /// <returns>The native ad text.</returns>
        /// <param name="key">Key.</param>
        string GetText(string key);

        /// <summary>
        /// Performs the click.
        /// </summary>
        void PerformClick(string assetName);

        /// <summary>
        /// Records the impression.
        /// </summary>
        void RecordImpression();
    }
}
