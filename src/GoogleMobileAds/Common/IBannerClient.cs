namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    /// <summary>
    /// LoadAd returns nothing, so its result arrives only through OnAdLoaded or OnAdFailedToLoad.
    /// HideBannerView keeps the view for a later ShowBannerView, while DestroyBannerView releases
    /// it.
    /// </summary>
    internal interface IBannerClient
    {
        /// <summary>
        /// Raised when an ad is loaded.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Raised when an ad fails to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Raised when an ad opens an overlay that covers the screen.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// Raised when an ad is closed.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// Raised when the ad click caused the user to leave the application.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Creates an instance of a BannerView.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads an ad.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the banner view on the screen, assuming it is hidden.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner view from the screen, if it is showing.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner view, releasing the ad asset.
        /// </summary>
        void DestroyBannerView();
    }
}
