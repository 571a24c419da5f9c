// Stand-ins for the ads SDK's own types named by GoogleMobileAds/Common/IAdLoaderClient.cs; nothing calls any of them.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdFailedToLoadEventArgs
    {
    }

    public class CustomNativeEventArgs
    {
    }
}
