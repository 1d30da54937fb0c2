/*
 * Flags that choose which native ad kinds to request on iOS.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.iOS
{
    public struct NativeAdTypes
    {
        public bool customTemplateAd;
        public bool appInstallAd;
        public bool contentAd;
    }
}
