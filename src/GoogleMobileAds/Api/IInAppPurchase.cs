namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A simple data holder that provides access to the information regarding the completed in-app
    /// purchase and allows a client to resolve an in-app purchase the developer does not want
    /// recorded.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Returns the product ID of the completed in-app purchase. In the case of a Google Play
        /// in-app purchase, this is equivalent to Google's ProductID. In the case of an iOS in-app
        /// purchase, this is the productIdentitier of the Store Kit's in-app purchase.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Finishes the in-app purchase. Use to indicate to the mobile ad SDK that an in-app
        /// purchase was successfully recorded and finalized by the developer assuming that the
        /// <c>OnIAPConfirmation</c> returns true.
        /// </summary>
        void FinishPurchase();
    }

    /// <summary>
    /// Default in-app purchase processor that provides hooks for default in-app purchase
    /// behavior.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Callback that the Mobile Ads SDK invokes when the publisher has registered for a custom
        /// in-app purchase and a user attempts to make a purchase.
        /// </summary>
        /// <param name="result">Mobile Ads SDK generated In app purchase result.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Callback that the Mobile Ads SDK invokes when the user makes an in-app purchase on
        /// Android. This callback is only invoked when the error occurs in the purchase flow, not
        /// the activation phase of an in-app purchase. The developer should take corrective action
        /// if the callback was not expected. Possible causes include: Google Play SDK could not
        /// connect to the Play Store, billing is unavailable, or the item is already owned.
        /// Finish the in-app purchase within 5 seconds of receiving the response.
        /// where appropriate. The mobile ad SDK will use the produced result in
        /// <c>OnProcessCompletedIAP</c> to finalize the purchase.
        /// </summary>
        /// <param name="sku">Sku.</param>
        /// <returns>True or false</returns>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the android public key the publisher associated with
        /// their account Base64Encoded public key that's generated for
        /// an account
        /// </summary>
        /// <value>Value of android public key</value>
        string AndroidPublicKey { get; }
    }
}
