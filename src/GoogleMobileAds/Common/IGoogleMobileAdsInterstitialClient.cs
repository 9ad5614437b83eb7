namespace GoogleMobileAds.Common
{
    // Represents an Interstitial client available in Google Mobile Ads SDK.
    interface IGoogleMobileAdsInterstitialClient
    {
        // CreateInterstitialAd create an interstitial ad.
        void CreateInterstitialAd(string adUnitId);

        // LoadAd loads ad on the interstitial with the given AdRequest.
        void LoadAd(Api.AdRequest request);

        // IsLoaded returns whether an interstitial ad has been loaded.
        bool IsLoaded();

        // ShowInterstitial shows the interstitial ad on the device.
        void ShowInterstitial();

        // DestroyInterstitial destroys the interstitial.
        void DestroyInterstitial();
    }
}
