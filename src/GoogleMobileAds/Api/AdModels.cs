namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the gender of a user.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// The integer values are explicit, so reordering the members does not change what each one
        /// maps to.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2
    }

    /// <summary>
    /// Represents the BannerView position.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Explicit values; Top is 0 and Bottom is 1.
        /// </summary>
        Top = 0,
        Bottom = 1
    }
}
