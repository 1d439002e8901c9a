/*
 * Possible purchase outcomes, which are passed to ICustomInAppPurchase.RecordResolution.
 */
namespace GoogleMobileAds.Api
{
    public enum PurchaseResolutionType
    {
        Failure,
        Success,
        Cancelled,
        InvalidProduct,
    }
}
