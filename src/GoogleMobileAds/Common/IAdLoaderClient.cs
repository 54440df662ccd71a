namespace GoogleMobileAds.Common
{
    using System;

    using GoogleMobileAds.Api;

    /// <summary>
    /// Client interface for a native ad loader. An extension of the AdLoaderClient.
    /// </summary>
    interface IAdLoaderClient
    {
        /// <summary>
        /// Raised when the NativeAdLoaderClient is failed to load an ad.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Raised when a custom native template ad has been loaded.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary> Makes a Native Ad Request. </summary>
        /// <param name="request"> The AdRequest.</param>
        void LoadAd(AdRequest request);
    }
}
