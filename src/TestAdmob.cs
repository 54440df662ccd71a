/*
 * Provides a test screen that drives one AdmobHandler from nine buttons: request, load and show
 * for each of the three ad types. It prints every event the handler forwards. OnEnable attaches
 * the button listeners and event handlers, and OnDisable removes exactly the same ones, so
 * enabling the screen again does not double them. Update polls the handler each frame and enables
 * the interstitial and rewarded show buttons only while an ad is loaded. The banner show button
 * switches between showing and hiding the banner.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TestAdmob : MonoBehaviour {

    /// <summary>
    /// Set in the Inspector rather than read from AdmobHandler.Instance, so it must reference a
    /// live handler before OnEnable runs.
    /// </summary>
    public AdmobHandler AdMobHandler;

    public Button RequestBannerButton;
    public Button RequestInterstitialButton;
    public Button RequestRewaredBasedVideoButton;

    public Button LoadBannerButton;
    public Button LoadInterstitialButton;
    public Button LoadRewardBasedVideoButton;

    public Button ShowBannerButton;
    public Button ShowInterstitialButton;
    public Button ShowRewardBasedVideoButton;

    /// <summary>
    /// Starts false, so the first press of the banner button shows the banner. The flag is not
    /// checked against the banner's real visibility.
    /// </summary>
    private bool _isShowingBanner;

    /// <summary>
    /// Every button field and AdMobHandler must be assigned, since each is dereferenced here
    /// without a check.
    /// </summary>
    private void OnEnable()
    {
        RequestBannerButton.onClick.AddListener(RequestBanner);
        RequestInterstitialButton.onClick.AddListener(RequestInterstitial);
        RequestRewaredBasedVideoButton.onClick.AddListener(RequestRewaredBasedVideo);

        LoadBannerButton.onClick.AddListener(LoadBanner);
        LoadInterstitialButton.onClick.AddListener(LoadInterstitial);
        LoadRewardBasedVideoButton.onClick.AddListener(LoadRewardBasedVideo);

        ShowBannerButton.onClick.AddListener(Show);
        ShowInterstitialButton.onClick.AddListener(ShowInterstitial);
        ShowRewardBasedVideoButton.onClick.AddListener(ShowRewardBasedVideo);

        // One logger per event kind serves all three ad types. The sender is always the handler,
        // so the log lines do not show which ad type raised them.
        AdMobHandler.OnBannerAdLoaded += OnAdLoaded;
        AdMobHandler.OnBannerAdFailedToLoad += OnAdFailedToLoad;
        AdMobHandler.OnBannerAdOpening += OnAdOpening;
        AdMobHandler.OnBannerAdClosed += OnAdClosed;
        AdMobHandler.OnBannerAdLeavingApplication += OnAdLeavingApplication;

        AdMobHandler.OnInterstitialAdLoaded += OnAdLoaded;
        AdMobHandler.OnInterstitialAdFailedToLoad += OnAdFailedToLoad;
        AdMobHandler.OnInterstitialAdOpening += OnAdOpening;
        AdMobHandler.OnInterstitialAdClosed += OnAdClosed;
        AdMobHandler.OnInterstitialAdLeavingApplication += OnAdLeavingApplication;

        AdMobHandler.OnRewardBasedVideoAdLoaded += OnAdLoaded;
        AdMobHandler.OnRewardBasedVideoAdFailedToLoad += OnAdFailedToLoad;
        AdMobHandler.OnRewardBasedVideoAdOpening += OnAdOpening;
        AdMobHandler.OnRewardBasedVideoAdClosed += OnAdClosed;
        AdMobHandler.OnRewardBasedVideoAdLeavingApplication += OnAdLeavingApplication;
        AdMobHandler.OnRewardBasedVideoAdRewarded += OnAdRewarded;
        AdMobHandler.OnRewardBasedVideoAdStarted += OnAdStarted;
    }

    /// <summary>
    /// Passing the same method groups as OnEnable removes those handlers, because delegates to the
    /// same method on the same instance compare as equal.
    /// </summary>
    private void OnDisable()
    {
        RequestBannerButton.onClick.RemoveListener(RequestBanner);
        RequestInterstitialButton.onClick.RemoveListener(RequestInterstitial);
        RequestRewaredBasedVideoButton.onClick.RemoveListener(RequestRewaredBasedVideo);

        LoadBannerButton.onClick.RemoveListener(LoadBanner);
        LoadInterstitialButton.onClick.RemoveListener(LoadInterstitial);
        LoadRewardBasedVideoButton.onClick.RemoveListener(LoadRewardBasedVideo);

        ShowBannerButton.onClick.RemoveListener(Show);
        ShowInterstitialButton.onClick.RemoveListener(ShowInterstitial);
        ShowRewardBasedVideoButton.onClick.RemoveListener(ShowRewardBasedVideo);

        AdMobHandler.OnBannerAdLoaded -= OnAdLoaded;
        AdMobHandler.OnBannerAdFailedToLoad -= OnAdFailedToLoad;
        AdMobHandler.OnBannerAdOpening -= OnAdOpening;
        AdMobHandler.OnBannerAdClosed -= OnAdClosed;
        AdMobHandler.OnBannerAdLeavingApplication -= OnAdLeavingApplication;

        AdMobHandler.OnInterstitialAdLoaded -= OnAdLoaded;
        AdMobHandler.OnInterstitialAdFailedToLoad -= OnAdFailedToLoad;
        AdMobHandler.OnInterstitialAdOpening -= OnAdOpening;
        AdMobHandler.OnInterstitialAdClosed -= OnAdClosed;
        AdMobHandler.OnInterstitialAdLeavingApplication -= OnAdLeavingApplication;

        AdMobHandler.OnRewardBasedVideoAdLoaded -= OnAdLoaded;
        AdMobHandler.OnRewardBasedVideoAdFailedToLoad -= OnAdFailedToLoad;
        AdMobHandler.OnRewardBasedVideoAdOpening -= OnAdOpening;
        AdMobHandler.OnRewardBasedVideoAdClosed -= OnAdClosed;
        AdMobHandler.OnRewardBasedVideoAdLeavingApplication -= OnAdLeavingApplication;
        AdMobHandler.OnRewardBasedVideoAdRewarded -= OnAdRewarded;
        AdMobHandler.OnRewardBasedVideoAdStarted -= OnAdStarted;
    }

    /// <summary>
    /// The flag is flipped before it is tested. The first press sets it to true and shows the
    /// banner, and the second sets it to false and hides it. RequestBanner must run first, since
    /// the handler uses its banner object directly.
    /// </summary>
    private void Show()
    {
        _isShowingBanner = !_isShowingBanner;
        if (_isShowingBanner)
        {
            ShowBanner();
        }
        else
        {
            HideBanner();
        }
    }

    private void RequestBanner()
    {
        // The banner is requested as a smart banner pinned to the top of the screen.
        AdMobHandler.RequestBanner(GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Top);
    }

    private void RequestInterstitial()
    {
        AdMobHandler.RequestInterstitial();
    }

    private void RequestRewaredBasedVideo()
    {
        AdMobHandler.RequestRewardBasedVideoAd();
    }

    private void LoadBanner()
    {
        AdMobHandler.LoadBannerAd();
    }

    private void LoadInterstitial()
    {
        AdMobHandler.LoadInterstitialAd();
    }

    private void LoadRewardBasedVideo()
    {
        AdMobHandler.LoadRewardBasedVideoAd();
    }

    private void ShowBanner()
    {
        AdMobHandler.ShowBanner();
    }

    private void HideBanner()
    {
        AdMobHandler.HideBanner();
    }

    private void ShowInterstitial()
    {
        AdMobHandler.ShowInterstitial();
    }

    private void ShowRewardBasedVideo()
    {
        AdMobHandler.ShowRewardBasedVideo();
    }

    private bool IsInterstitialLoaded()
    {
        return AdMobHandler.IsInterstitialLoaded();
    }

    private bool IsRewardBasedVideoLoaded()
    {
        return AdMobHandler.IsRewardBasedVideoLoaded();
    }

    /// <summary>
    /// Polling each frame keeps the show buttons disabled before any request, because both checks
    /// return false while the handler's ad objects are null.
    /// </summary>
    private void Update()
    {
        var isInterstitialLoaded = IsInterstitialLoaded();
        var isRewardBasedVideoLoaded = IsRewardBasedVideoLoaded();

        ShowInterstitialButton.interactable = isInterstitialLoaded;
        ShowRewardBasedVideoButton.interactable = isRewardBasedVideoLoaded;
    }

    private void OnAdLoaded(object sender, EventArgs args)
    {
        print("OnAdLoaded - Sender : " + sender + " - args : " + args);
    }

    private void OnAdFailedToLoad(object sender, GoogleMobileAds.Api.AdFailedToLoadEventArgs args)
    {
        // Only the failure message is printed, rather than the args object.
        print("OnAdFailedToLoad - Sender : " + sender + " - args : " + args.Message);
    }

    private void OnAdOpening(object sender, EventArgs args)
    {
        print("OnAdOpening - Sender : " + sender + " - args : " + args);
    }

    private void OnAdStarted(object sender, EventArgs args)
    {
        print("OnAdStarted - Sender : " + sender + " - args : " + args);
    }

    private void OnAdClosed(object sender, EventArgs args)
    {
        print("OnAdClosed - Sender : " + sender + " - args : " + args);
    }

    private void OnAdRewarded(object sender, GoogleMobileAds.Api.Reward reward)
    {
        // The Reward is printed through its ToString.
        print("OnAdRewarded - Sender : " + sender + " - reward : " + reward);
    }

    private void OnAdLeavingApplication(object sender, EventArgs args)
    {
        print("OnAdLeavingApplication - Sender : " + sender + " - args : " + args);
    }
}
