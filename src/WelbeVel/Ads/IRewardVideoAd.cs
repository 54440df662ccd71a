using System;

namespace WelbeVel.Ads
{
    /// <summary>
    /// Ödülü video reklam yönetim interface'i.
    /// </summary>
    public interface IRewardVideoAd
    {
        #region Actions

        #region Reward Based Video Ads Actions

        /// <summary>
        /// Ödüllü video reklam yüklendiğinde dönen event tetikleyici.
        /// </summary>
        event Action OnRewardBasedVideoAdLoaded;

        /// <summary>
        /// Ödüllü video reklamı yüklenemediğinde dönen event tetikleyici.
        /// </summary>
        event Action<String> OnRewardBasedVideoAdFailedToLoad;

        /// <summary>
        /// Ödüllü video reklamı göründüğünde dönen event tetikleyici.
        /// </summary>
        event Action OnRewardBasedVideoAdOpening;

        /// <summary>
        /// Ödüllü video reklam kapandığında dönen event tetikleyici.
        /// </summary>
        event Action OnRewardBasedVideoAdClosed;

        /// <summary>
        /// Ödüllü video reklama tıklandığında dönen event tetikleyici.
        /// </summary>
        event Action OnRewardBasedVideoAdLeavingApplication;

        /// <summary>
        /// Ödüllü video reklamı başladığında dönen event tetikleyici.
        /// </summary>
        event Action OnRewardBasedVideoAdStarted;

        /// <summary>
        /// Ödüllü video reklamdan ödül kazanıldığında dönen event tetikleyici.
        /// </summary>
        event Action<String, float> OnRewardBasedVideoAdRewarded;


        #endregion

        #endregion

        #region Methods
        /// <summary>
        /// Ödüllü video reklamı talep ediyoruz.
        /// </summary>
        /// <param name="args">gerekli Parametreler.</param>
        void RequestRewardBasedVideoAd(params object[] args);

        /// <summary>
        /// Ödülü video Yükleniyor.
        /// </summary>
        /// <param name="args">gerekli Parametreler.</param>
        void LoadRewardBasedVideoAd(params object[] args);

        /// <summary>
        /// Ödülü Video Gösteriyoruz.
        /// </summary>
        /// <param name="args">Gerekli Parametreler.</param>
        void ShowRewardBasedVideo(params object[] args);

        /// <summary>
        /// Ödülü Video Yükleniyor mu?
        /// </summary>
        /// <param name="args">Gerekli Parametreler.</param>
        bool IsRewardBasedVideoLoaded(params object[] args);


        #endregion
    }
}
