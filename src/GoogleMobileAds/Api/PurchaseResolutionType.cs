namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enumerates the valid resolutions for an in-app purchase
    /// you wish to keep track of.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// To report the failure of an in-app purchase.
        /// </summary>
        Failure,

        /// <summary>
        /// To report the success of an in-app purchase.
        /// </summary>
        Success,

        ///<summary>
        /// To report the cancellation of an in-app purchase.
        ///</summary>
        Cancelled,

        /// <summary>
        /// To report an in-app purchase whose product ID you
        /// do not want to track.
        /// </summary>
        InvalidProduct,
    }
}
