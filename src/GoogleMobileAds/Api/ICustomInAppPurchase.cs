namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A custom in-app purchase to be consumed if a developer registers
    /// a callback for custom in-app purchases.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Register a resolution to be reported with this in-app purchase.
        /// </summary>
        /// <param name="resolution">A resolution to report.</param>
        void RecordResolution(PurchaseResolutionType resolution);

        /// <summary>
        /// Gets the product identifier for this in-app purchase.
        /// </summary>
        /// <returns>The product identifer.</returns>
        string ProductId { get; }
    }

    /// <summary>
    /// Callback for in-app purchases.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// A callback that notifies the client when it is time to process an IAP.
        /// </summary>
        /// <param name="purchase">The in-app purchase object</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
