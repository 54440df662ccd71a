#region Ad Types

/// <summary>
/// Reklam tipleri.
/// </summary>
public enum AdType
{
    /// <summary>
    /// Google reklam tipi.
    /// </summary>
    AdMob,
    /// <summary>
    /// Unity Ads.
    /// </summary>
    UnityAds,
    /// <summary>
    /// Kendi reklam fonksiyonelitesi.
    /// </summary>
    InHouse,
    /// <summary>
    /// Facebook reklam fonksiyonelitesi.
    /// </summary>
    FaceBook,
    /// <summary>
    /// Sayfa ici reklam fonksiyonelitesi
    /// </summary>
    PageAd,
    /// <summary>
    /// No Ad.
    /// </summary>
    None,
    /// <summary>
    /// Hezap
    /// </summary>
    Hezap
}
#endregion
