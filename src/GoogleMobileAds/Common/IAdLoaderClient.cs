/*
 * Loads ads from a request and reports, by event, either a failure or a loaded custom template.
 */
using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
    public interface IAdLoaderClient {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs>
                OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}
