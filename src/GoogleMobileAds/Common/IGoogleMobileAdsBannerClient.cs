using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Represents a banner client available in Google Mobile Ads SDK.
    interface IGoogleMobileAdsBannerClient
    {
        // CreateBannerView creates a banner view containing properties specified in AdSize
        // and AdPosition.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // LoadAd loads an ad on the banner view with a given AdRequest.
        void LoadAd(AdRequest request);

        // ShowBannerView is used to show the banner view in the device.
        void ShowBannerView();

        // HideBannerView is used to hide the banner view in the device.
        void HideBannerView();

        // DestroyBannerView destroys the banner view instance.
        void DestroyBannerView();
    }
}
