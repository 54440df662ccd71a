namespace WelbeVel.Analysis
{
    #region Enumerations

    /// <summary>
    /// Analiz toplarken kullanılan "Kategori" tanımları.
    /// https://developers.google.com/analytics/devguides/collection/ios/v3/events?hl=tr
    /// </summary>
    public enum CategoryType
    {
        /// <summary>
        /// Bilinmiyor.
        /// </summary>
        Unknown,
        /// <summary>
        /// Leveller için.
        /// </summary>
        Level,
        /// <summary>
        /// Oyun için.
        /// </summary>
        Game,
        /// <summary>
        /// Reklamlar için.
        /// </summary>
        AD,
        /// <summary>
        /// Uygulama içi satın alımlar için.
        /// </summary>
        IAP
    }

    /// <summary>
    /// Analiz toplarken kullanılan "Action" tanımları.
    /// </summary>
    public enum ActionType
    {
        /// <summary>
        /// Bilinmiyor.
        /// </summary>
        Unknown,
        /// <summary>
        /// Oyun başladı ya da reklam gösterildi.
        /// </summary>
        Start,
        /// <summary>
        /// Oyun bitti ya da reklam tıklandı.
        /// </summary>
        End
    }

    /// <summary>
    /// This is not the global AdType that lists ad networks. Inside WelbeVel.Analysis the bare name
    /// resolves to this enum, so SendADEvent receives whether an ad was shown automatically or by
    /// the user, not which network served it. Code outside this namespace that also sees the global
    /// enum must qualify the name. Unknown comes first, so it is the default value, 0.
    /// </summary>
    public enum AdType
    {
        /// <summary>
        /// Bilinmiyor.
        /// </summary>
        Unknown,
        /// <summary>
        /// Otomatik
        /// </summary>
        Automatic,
        /// <summary>
        /// Kullanıcı.
        /// </summary>
        User
    }
    #endregion

    /// <summary>
    /// Analiz toplayan eklentilerin "method" tanımları.
    /// </summary>
    public interface IAnalytics
    {
        /// <summary>
        /// Analiz'e event gönderir.
        /// </summary>
        /// <param name="category">Ne alandan gönderilecek? (Level, Game) gibi.</param>
        /// <param name="action">Oyun ya da level bitti mi yoksa başladı mı? gibi.</param>
        void SendEventToAnalytics(string category, string action);

        /// <summary>
        /// Analiz'e event gönderir.
        /// </summary>
        /// <param name="category">Ne alandan gönderilecek? (Level, Game) gibi.</param>
        /// <param name="action">Oyun ya da level bitti mi yoksa başladı mı? gibi.</param>
        /// <param name="eventLabel">Level ismi gibi bir değer gönderebilirsiniz.</param>
        void SendEventToAnalytics(string category, string action, string eventLabel);

        /// <summary>
        /// Analiz'e event gönderir.
        /// </summary>
        /// <param name="category">Ne alandan gönderilecek? (Level, Game) gibi.</param>
        /// <param name="action">Oyun ya da level bitti mi yoksa başladı mı? gibi.</param>
        /// <param name="eventLabel">Level ismi gibi bir değer gönderebilirsiniz.</param>
        /// <param name="eventValue">Bölüm sayısı levelid gibi.</param>
        void SendEventToAnalytics(string category, string action, string eventLabel, int eventValue = -1);
    }
}
