/*
 * Wraps the Google Mobile Ads banner, interstitial and rewarded video objects in one component
 * that survives scene loads, and re-raises every ad callback through its own events with itself as
 * the sender. Each ad type follows the same order: Request builds the ad object and hooks the
 * forwarding handlers, Load sends an AdRequest, and Show, Hide or Destroy act on that object. Load
 * and Show read fields that stay null until the matching Request has run. Ad unit ids come from
 * the serialized fields unless Init replaces them. DebugMode both logs each request and makes
 * GetAdRequest register test devices.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobHandler : MonoBehaviour {

    private const string TestDevice = "YOUR_TEST_DEVICE_ID";
    /// <summary>
    /// Init overloads pass this value for the ids they do not take, and Init skips it, so the
    /// serialized id for that ad type is kept.
    /// </summary>
    private const string NotUsed = "not used";

    /// <summary>
    /// Set by the first instance to run Awake and never cleared afterwards; it is null before any
    /// instance has awoken.
    /// </summary>
    private static AdmobHandler _instance;

    [SerializeField]
    private bool DebugMode;

    /// <summary>
    /// These Inspector values are used unless Init replaces them. Banner and interstitial read them
    /// when their objects are built, and the rewarded video reads its id at load time.
    /// </summary>
    [SerializeField]
    private string BannerAdUnitId = "Insert android banner ad id here";
    [SerializeField]
    private string InterstitialAdUnitId = "Insert android interstitial ad id here";
    [SerializeField]
    private string RewardBasedVideoAdUnitId = "Insert android reward based video ad id here";

    private BannerView _bannerView;
    private InterstitialAd _interstitial;
    private RewardBasedVideoAd _rewardBasedVideoAd;

    #region Event Banner

    /// <summary>
    /// Every event starts with an empty delegate, so the forwarding lambdas can call Invoke without
    /// a null check even when nothing has subscribed.
    /// </summary>
    public event EventHandler<EventArgs> OnBannerAdLoaded = delegate { };

    public event EventHandler<AdFailedToLoadEventArgs> OnBannerAdFailedToLoad = delegate { };

    public event EventHandler<EventArgs> OnBannerAdOpening = delegate { };

    public event EventHandler<EventArgs> OnBannerAdClosed = delegate { };

    public event EventHandler<EventArgs> OnBannerAdLeavingApplication = delegate { };

    #endregion

    #region Event Interstitial Ad

    public event EventHandler<EventArgs> OnInterstitialAdLoaded = delegate { };

    public event EventHandler<AdFailedToLoadEventArgs> OnInterstitialAdFailedToLoad = delegate { };

    public event EventHandler<EventArgs> OnInterstitialAdOpening = delegate { };

    public event EventHandler<EventArgs> OnInterstitialAdClosed = delegate { };

    public event EventHandler<EventArgs> OnInterstitialAdLeavingApplication = delegate { };

    #endregion

    #region Event RewardBasedVideoAd

    public event EventHandler<EventArgs> OnRewardBasedVideoAdLoaded = delegate { };

    public event EventHandler<AdFailedToLoadEventArgs> OnRewardBasedVideoAdFailedToLoad = delegate { };

    public event EventHandler<EventArgs> OnRewardBasedVideoAdOpening = delegate { };

    public event EventHandler<EventArgs> OnRewardBasedVideoAdClosed = delegate { };

    public event EventHandler<EventArgs> OnRewardBasedVideoAdLeavingApplication = delegate { };

    public event EventHandler<EventArgs> OnRewardBasedVideoAdStarted = delegate { };

    public event EventHandler<Reward> OnRewardBasedVideoAdRewarded = delegate { };

    #endregion

    public static AdmobHandler Instance
    {
        get { return _instance; }
    }

    /// <summary>
    /// Only the interstitial id can change here. For example, Init("x") becomes Init("not used",
    /// "x", "not used"), which sets InterstitialAdUnitId to "x" and keeps the other two ids.
    /// </summary>
    public void Init(string interstitialAdUnitId)
    {
        Init(NotUsed, interstitialAdUnitId, NotUsed);
    }

    /// <summary>
    /// The interstitial id comes first here but goes second in the three-argument overload, so the
    /// arguments are swapped when forwarded.
    /// </summary>
    public void Init(string interstitialAdUnitId, string bannerAdUnitId)
    {
        Init(bannerAdUnitId, interstitialAdUnitId, NotUsed);
    }

    /// <summary>
    /// A null or empty id throws ArgumentNullException, so the two-value checks must run before the
    /// sentinel checks below. A non-empty id other than NotUsed replaces the stored one.
    /// </summary>
    public void Init(string bannerAdUnitId, string interstitialAdUnitId, string rewardBasedVideoAdUnitId)
    {
        if (bannerAdUnitId == null || bannerAdUnitId == string.Empty)
        {
            throw new ArgumentNullException("bannerAdUnitId");
        }
        if (interstitialAdUnitId == null || interstitialAdUnitId == string.Empty)
        {
            throw new ArgumentNullException("interstitialAdUnitId");
        }
        if (rewardBasedVideoAdUnitId == null || rewardBasedVideoAdUnitId == string.Empty)
        {
            throw new ArgumentNullException("rewardBasedVideoAdUnitId");
        }

        if (bannerAdUnitId != NotUsed)
        {
            BannerAdUnitId = bannerAdUnitId;
        }
        if(interstitialAdUnitId != NotUsed)
        {
            InterstitialAdUnitId = interstitialAdUnitId;
        }
        if(rewardBasedVideoAdUnitId != NotUsed)
        {
            RewardBasedVideoAdUnitId = rewardBasedVideoAdUnitId;
        }
    }

    #region Banner

    /// <summary>
    /// Each call builds a new BannerView and overwrites the field. The previous view is not
    /// destroyed here, and its forwarding handlers stay attached to it.
    /// </summary>
    public void RequestBanner(AdSize adSize, AdPosition adPosition)
    {
        if (DebugMode)
        {
            print("Request Banner with : " + BannerAdUnitId);
        }

        // The id is read now, so an Init call made after this has no effect on this banner.
        this._bannerView = new BannerView(BannerAdUnitId, adSize, adPosition);

        //event handler
        this._bannerView.OnAdLoaded += (sender, args) => { OnBannerAdLoaded.Invoke(this, args); };
        // Each lambda drops the SDK sender and passes this instead, so subscribers always see the
        // handler as the sender.
        this._bannerView.OnAdFailedToLoad += (sender, args) => { OnBannerAdFailedToLoad.Invoke(this, args); };
        this._bannerView.OnAdOpening += (sender, args) => { OnBannerAdOpening.Invoke(this, args); };
        this._bannerView.OnAdClosed += (sender, args) => { OnBannerAdClosed.Invoke(this, args); };
        this._bannerView.OnAdLeavingApplication += (sender, args) => { OnBannerAdLeavingApplication.Invoke(this, args); };
    }

    public void LoadBannerAd()
    {
        var adRequest = GetAdRequest();
        this._bannerView.LoadAd(adRequest);
    }

    public void HideBanner()
    {
        this._bannerView.Hide();
    }

    public void ShowBanner()
    {
        this._bannerView.Show();
    }

    public void DestroyBanner()
    {
        this._bannerView.Destroy();
    }

    #endregion

    #region Interstitial

    public void RequestInterstitial()
    {
        if (DebugMode)
        {
            print("Request Interstitial with : " + InterstitialAdUnitId);
        }

        // As with the banner, the id is fixed at construction and a new object replaces the
        // previous one.
        _interstitial = new InterstitialAd(InterstitialAdUnitId);

        //event handler
        this._interstitial.OnAdLoaded += (sender, args) => { OnInterstitialAdLoaded.Invoke(this, args); };
        this._interstitial.OnAdFailedToLoad += (sender, args) => { OnInterstitialAdFailedToLoad.Invoke(this, args); };
        this._interstitial.OnAdOpening += (sender, args) => { OnInterstitialAdOpening.Invoke(this, args); };
        this._interstitial.OnAdClosed += (sender, args) => { OnInterstitialAdClosed.Invoke(this, args); };
        this._interstitial.OnAdLeavingApplication += (sender, args) => { OnInterstitialAdLeavingApplication.Invoke(this, args); };
    }

    public void LoadInterstitialAd()
    {
        var adRequest = GetAdRequest();
        this._interstitial.LoadAd(adRequest);
    }

    /// <summary>
    /// Returns false until RequestInterstitial has run, so callers can poll this before any ad
    /// exists.
    /// </summary>
    public bool IsInterstitialLoaded()
    {
        return _interstitial == null ? false : _interstitial.IsLoaded();
    }

    /// <summary>
    /// Show does not check that the ad has loaded; TestAdmob checks IsInterstitialLoaded first.
    /// </summary>
    public void ShowInterstitial()
    {
        this._interstitial.Show();
    }

    public void DestroyInterstitial()
    {
        this._interstitial.Destroy();
    }

    #endregion

    #region RewardedBaseVideoAd

    public void RequestRewardBasedVideoAd()
    {
        if(DebugMode)
        {
            print("Request RewardBasedVideoAd with : " + RewardBasedVideoAdUnitId);
        }

        // The rewarded video comes from a shared instance, so the forwarding handlers are added on
        // the first call only; otherwise every event would be raised once per earlier request.
        if (_rewardBasedVideoAd != null)
        {
            return;
        }
        // Because the SDK shares this object, all requests use one rewarded video instance.
        _rewardBasedVideoAd = RewardBasedVideoAd.Instance;

        //event handler
        this._rewardBasedVideoAd.OnAdLoaded += (sender, args) => { OnRewardBasedVideoAdLoaded.Invoke(this, args); };
        this._rewardBasedVideoAd.OnAdFailedToLoad += (sender, args) => { OnRewardBasedVideoAdFailedToLoad.Invoke(this, args); };
        this._rewardBasedVideoAd.OnAdOpening += (sender, args) => { OnRewardBasedVideoAdOpening.Invoke(this, args); };
        this._rewardBasedVideoAd.OnAdClosed += (sender, args) => { OnRewardBasedVideoAdClosed.Invoke(this, args); };
        this._rewardBasedVideoAd.OnAdLeavingApplication += (sender, args) => { OnRewardBasedVideoAdLeavingApplication.Invoke(this, args); };
        this._rewardBasedVideoAd.OnAdRewarded += (sender, args) => { OnRewardBasedVideoAdRewarded.Invoke(this, args); };
        this._rewardBasedVideoAd.OnAdStarted += (sender, args) => { OnRewardBasedVideoAdStarted.Invoke(this, args); };
    }

    public void LoadRewardBasedVideoAd()
    {
        var adRequest = GetAdRequest();
        // Unlike banner and interstitial, the id is passed at load time, so an Init call made
        // after the request still takes effect.
        _rewardBasedVideoAd.LoadAd(adRequest, this.RewardBasedVideoAdUnitId);
    }

    public bool IsRewardBasedVideoLoaded()
    {
        return _rewardBasedVideoAd == null ? false : _rewardBasedVideoAd.IsLoaded();
    }

    public void ShowRewardBasedVideo()
    {
        this._rewardBasedVideoAd.Show();
    }

    #endregion

    #region Helpers
    /// <summary>
    /// Builds a new request on each call. With DebugMode set, the two test device ids are added,
    /// and without it a plain request is built.
    /// </summary>
    private AdRequest GetAdRequest()
    {
        AdRequest request;

        if(!DebugMode)
        {
            request = new AdRequest.Builder()
                        .Build();
        }
        else
        {
            request = new AdRequest.Builder()
                         .AddTestDevice("SIMULATOR")  // Emulator 
                         .AddTestDevice(TestDevice)  // My test device.
                         .Build();
        }

        return request;
    }
    #endregion

    /// <summary>
    /// Only the first instance becomes the singleton and is kept across scene loads. A later one
    /// removes only this component, and its GameObject stays in the scene.
    /// </summary>
    void Awake()
    {
        if (_instance != null)
        {
            Destroy(this);
            return;
        }

        _instance = this;
        DontDestroyOnLoad(gameObject);
    }
}
