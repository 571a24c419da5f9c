/*
 * Lists the native ad kinds, where a custom template is the only option.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType {
        CustomTemplate
    }
}
