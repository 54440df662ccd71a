namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;

    /// <summary>
    /// Client interface for a custom native template ad. An extension of the
    /// NativeAdClient.
    /// </summary>
    interface ICustomNativeTemplateClient
    {
        /// <summary> Returns the template ids. </summary>
        /// <returns> Template Id. </returns>
        string GetTemplateId();

        /// <summary>The image as a byte array for the given image key.</summary>
        /// <param name="key">The image asset key. </param>
        /// <returns> byte[]. </returns>
        byte[] GetImageByteArray(string key);

        /// <summary>Gets all the string asset keys.  Includes keys for non string
        /// assets such as images and videos.</summary>
        /// <returns> string keys. </returns>
        List<string> GetAvailableAssetNames();

        /// <summary>Get the the text value for the provided  key.</summary>
        /// <param name="key"> The key. </param>
        /// <returns> string text value. </returns>
        string GetText(string key);

        /// <summary>Handles a click event for the native ad given the clicked
        /// asset key.</summary>
        /// <param name="assetName"> The click asset key.</param>
        void PerformClick(string assetName);

        /// <summary> Records an impression.</summary>
        void RecordImpression();
    }
}
