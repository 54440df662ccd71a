using System;

namespace WelbeVel.Ads
{
    /// <summary>
    /// Gecis reklam yönetim interface'i.
    /// </summary>
    public interface IInterstitialAd
    {
        #region Actions

        #region Interstitial Ads Actions

        /// <summary>
        /// Geçiş reklamı yüklendiğinde dönen event tetikleyici.
        /// </summary>
        event Action OnInterstitialAdLoaded;

        /// <summary>
        /// Geçiş reklamı yüklenemediğinde dönen event tetikleyici.
        /// </summary>
        event Action<String> OnInterstitialAdFailedToLoad;

        /// <summary>
        /// Gecis reklamı açıldığında dönen event tetikleyici.
        /// </summary>
        event Action OnInterstitialAdOpening;

        /// <summary>
        /// Geçiş reklamı kapandığında dönen event tetikleyici.
        /// </summary>
        event Action OnInterstitialAdClosed;

        /// <summary>
        /// Geçiş reklamına tıklandığında dönen event tetikleyici.
        /// </summary>
        event Action OnInterstitialAdLeavingApplication;

        #endregion
        #endregion

        #region Methods
        /// <summary>
        /// Gecis Reklamı talep ediyoruz.
        /// </summary>
        /// <param name="args">Gerekli Parametreler.</param>
        void RequestInterstitialAd(params object[] args);

        /// <summary>
        /// Gecis reklamı yükleniyor.
        /// </summary>
        /// <param name="args">Gerekli Parametreler.</param>
        void LoadInterstitialAd(params object[] args);

        /// <summary>
        /// Gecis reklamı gösteriliyor.
        /// </summary>
        /// <param name="args">Gerekli Parametreler.</param>
        void ShowInterstitialAd(params object[] args);

        /// <summary>
        /// Gecis reklamı yok ediliyor.
        /// </summary>
        /// <param name="args">Gerekli Parametreler.</param>
        void DestroyInterstitialAd(params object[] args);

        /// <summary>
        /// Gecis reklamı yüklendi mi?
        /// </summary>
        /// <param name="args">Gerekli Parametreler.</param>
        bool IsInterstitialAdLoaded(params object[] args);
        #endregion
    }
}
