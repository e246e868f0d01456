using GoogleMobileAds.Api;
using System;
namespace GoogleMobileAds.Common
{
    // Interface for native classes to implement for clients interacting with ads form non c# based
    // platforms and clients.
    internal interface IAdLoaderClient
    {
        /// <summary>
        /// Raised when a load request fails; the args carry the failure details.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // The CustomTemplate ad format handling is timed out in case of unavailability of UAA.
        // Call backs expected to be fired for handling
        // OnCustomNativeTemplateAdLoadedHandler along with
        // OnAdLoadedHandler or OnAdFailedToLoadHandler
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Results arrive only through the events, so subscribe before calling LoadAd.
        /// </summary>
        void LoadAd(AdRequest request);
    }
}
