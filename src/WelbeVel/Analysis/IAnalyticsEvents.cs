namespace WelbeVel.Analysis
{
    /// <summary>
    /// Oyun için analiz toplarken kullanılan event kodları.
    /// </summary>
    public interface IAnalyticsEvents
    {
        #region Game Events

        /// <summary>
        /// Oyun ile ilgili analiz toplar.
        /// </summary>
        /// <param name="actionType">Oyun bitti mi veya başladı mı?</param>
        void SendGameEvent(ActionType actionType);


        /// <summary>
        /// Level ile ilgili analiz toplar.
        /// </summary>
        /// <param name="actionType">Level bitti mi veya başladı mı?</param>
        /// <param name="levelName">Level ismini gönderiyoruz.</param>
        void SendLevelEvent(ActionType actionType, string levelName);

        #endregion

        #region AD Events

        /// <summary>
        /// Reklamlar ile ilgili analiz toplar.
        /// </summary>
        /// <param name="actionType">Reklam tıklanıldı mı veya gösterilme başladı mı?</param>
        /// <param name="adType">Reklamın tipi ne?</param>
        void SendADEvent(ActionType actionType, AdType adType);

        #endregion

        #region IAP Events

        /// <summary>
        /// IAP ile ilgili analiz toplar.
        /// </summary>
        void SendIAPEvent(ActionType actionType);
        #endregion
    }
}
