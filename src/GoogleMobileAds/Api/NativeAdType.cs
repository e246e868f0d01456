namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enumerates the available native ad formats.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// An ad format defined entirely in HTML and displayed via a MonoBehaviour if the
        /// displaying context supports MonoBehaviours.
        /// </summary>
        CustomTemplate,
    }
}
