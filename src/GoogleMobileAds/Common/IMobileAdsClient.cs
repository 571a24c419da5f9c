/*
 * Describes the single call that initializes the ads service with an app id.
 */
namespace GoogleMobileAds.Common {
    public interface IMobileAdsClient {
        void Initialize(string appId);
    }
}
