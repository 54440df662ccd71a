using System;

namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    // Client interface for a banner ad. Banner client represents a single
    // banner ad in the game.
    interface IBannerClient
    {
        // Raised when the ad is loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // Raised when an ad request failed.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when the ad is opened.
        event EventHandler<EventArgs> OnAdOpening;

        // Raised when the ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Raised when the user exits the app as a result of clicking on an ad.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a banner view.
        void CreateBannerView(string adUnitId,
                                     AdSize adSize,
                                     AdPosition position);

        // Loads an ad.
        void LoadAd(AdRequest request);

        // Shows the banner ad.
        void ShowBannerView();

        // Hides the banner ad.
        void HideBannerView();

        // Destroys the banner view.
        void DestroyBannerView();
    }
}
