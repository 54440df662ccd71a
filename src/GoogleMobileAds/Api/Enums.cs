namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a position where a banner ad will be shown.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Represents the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Represents the bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Represents the upper left corner of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Represents the upper right corner of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Represents the lower left corner of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Represents the lower right corner of the screen.
        /// </summary>
        BottomRight
    }

    /// <summary>
    /// Gender values for use in targeting.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Represents an unknown gender for targeting. This is the default.
        /// </summary>
        Unknown,

        /// <summary>
        /// Represents the male gender for targeting.
        /// </summary>
        Male,

        /// <summary>
        /// Represents the female gender for targeting.
        /// </summary>
        Female
    }

    /// <summary>
    /// Defines the Type of Native Ad that will be loaded.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Loads ads of type CustomNativeTemplate.
        /// </summary>
        CustomTemplate
    }

    /// <summary>
    /// Represents the Resolution state of a purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Indicates that a purchase has failed (i.e. was invalid).
        /// </summary>
        Failure,

        /// <summary>
        /// Indicates that a purchase has completed successfully.
        /// </summary>
        Success,

        /// <summary>
        /// Indicates that the user decided to cancel the purchase.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Indicates that the purchase product was invalid.
        /// </summary>
        InvalidProduct
    }
}
