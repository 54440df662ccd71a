using System;
using UnityEngine;
using GoogleMobileAds.Api;

namespace WelbeVel.Prototype.Ads
{
    /// <summary>
    /// Asks AdmobHandler for an interstitial and shows it as soon as it has loaded.
    /// </summary>
    public class AdsHandler : MonoBehaviour {

        /// <summary>
        /// Set by the first Awake; later copies remove themselves there, like AdmobHandler.
        /// </summary>
        private static AdsHandler _instance;

        public static AdsHandler Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Requests and loads an interstitial; the handlers wait for that one load only.
        /// </summary>
        public void LoadAd()
        {
            AdmobHandler.Instance.OnInterstitialAdLoaded += Instance_OnInterstitialAdLoaded;
            AdmobHandler.Instance.OnInterstitialAdFailedToLoad += Instance_OnInterstitialAdFailedToLoad;
            AdmobHandler.Instance.RequestInterstitial();
            AdmobHandler.Instance.LoadInterstitialAd();
        }

        private void Instance_OnInterstitialAdLoaded(object sender, EventArgs e)
        {
            AdmobHandler.Instance.OnInterstitialAdLoaded -= Instance_OnInterstitialAdLoaded;
            AdmobHandler.Instance.OnInterstitialAdFailedToLoad -= Instance_OnInterstitialAdFailedToLoad;
            AdmobHandler.Instance.ShowInterstitial();
        }

        private void Instance_OnInterstitialAdFailedToLoad(object sender, AdFailedToLoadEventArgs e)
        {
            AdmobHandler.Instance.OnInterstitialAdLoaded -= Instance_OnInterstitialAdLoaded;
            AdmobHandler.Instance.OnInterstitialAdFailedToLoad -= Instance_OnInterstitialAdFailedToLoad;
        }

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
}
