using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    // Interface for native classes to implement for clients interacting with ads form non c# based
    // platforms and clients.
    internal interface IBannerClient
    {
        /// <summary>
        /// Lifecycle events raised by the platform client as the banner changes state.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Creates the banner view that LoadAd, show, hide and destroy then act on.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
