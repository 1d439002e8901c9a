namespace GoogleMobileAds.Api
{
    using UnityEngine;

    /// <summary>
    /// Encapsulate In-App Purchase information.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product identifier for this In-App Purchase.
        /// This should be thought of as the product "name" or "SKU".
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution type of this In-App Purchase.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
