/*
 * Native ad kinds a loader can request; only CustomTemplate exists.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate,
    }
}
