namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    using System;

    /// <summary>
    /// LoadAd returns nothing, so a failure is reported only through OnAdFailedToLoad.
    /// </summary>
    internal interface IAdLoaderClient
    {
        /// <summary>
        /// Raised when an ad fails to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Raised when a native CustomTemplate ad is received.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Calls when an ads is asked to be loaded.
        /// </summary>
        void LoadAd(AdRequest request);
    }
}
