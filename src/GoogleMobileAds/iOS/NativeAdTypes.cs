/*
 * Three flags, one for each native ad kind, in the iOS namespace.
 */
namespace GoogleMobileAds.iOS
{
    public struct NativeAdTypes
    {
        public bool CustomTemplateAd;  // Google DFP only.
        public bool AppInstallAd;
        public bool ContentAd;
    }
}
