namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender represents the user's gender for ad targeting purposes.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// User should be treated as unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// User should be treated as male.
        /// </summary>
        Male = 1,

        /// <summary>
        /// User should be treated as female.
        /// </summary>
        Female = 2,
    }
}
