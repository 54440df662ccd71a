using System;

namespace WelbeVel.Ads
{
    /// <summary>
    /// Reklam yönetim interface'i.
    /// </summary>
    public interface IBannerAd
    {
        #region Actions

        #region Banner Ads Actions

        /// <summary>
        /// Banner reklam yüklendiğinde dönen event tetikleyici.
        /// </summary>
        event Action OnBannerAdLoaded;

        /// <summary>
        /// Banner reklam yüklenemediğinde dönen event tetikleyici.
        /// </summary>
        event Action<String> OnBannerAdFailedToLoad;

        /// <summary>
        /// Banner reklam açıldığında dönen event tetikleyici.
        /// </summary>
        event Action OnBannerAdOpening;

        /// <summary>
        /// Banner reklam kapatıldığında dönen event tetikleyici.
        /// </summary>
        event Action OnBannerAdClosed;

        /// <summary>
        /// Banner reklama tıklandığında dönen event tetikleyici.
        /// </summary>
        event Action OnBannerAdLeavingApplication;

        #endregion
        #endregion

        #region Methods
        /// <summary>
        /// Banner Reklamı talep ediyoruz.
        /// </summary>
        /// <param name="args">Gerekli Parametreler.</param>
        void RequestBannerAd(params object[] args);

        /// <summary>
        /// Banner reklam yükleniyor.
        /// </summary>
        /// <param name="args">Gerekli Parametreler.</param>
        void LoadBannerAd(params object[] args);

        /// <summary>
        /// Banner reklamı gizliyoruz.
        /// </summary>
        /// <param name="args">Gerekli Parametreler.</param>
        void HideBannerAd(params object[] args);

        /// <summary>
        /// Banner reklamı gösteriyoruz.
        /// </summary>
        /// <param name="args">Gerekli Parametreler.</param>
        void ShowBannerAd(params object[] args);

        /// <summary>
        /// Banner reklamı Yok Ediliyor.
        /// </summary>
        /// <param name="args">Gerekli Parametreler.</param>
        void DestroyBannerAd(params object[] args);

        #endregion
    }
}
