using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Receiver for Mobile Ad events.
    interface IAdListener
    {
        // The native code invokes this method when an ad is received and loaded.
        void FireAdLoaded();

        // The native code invokes this method when an ad request fails to get an ad.
        void FireAdFailedToLoad(string message);

        // The native code invokes this method when the user touches the ad, and is about
        // to be taken to a new app.
        void FireAdOpened();

        // The native code invokes this method when the full-screen view will be presented.
        void FireAdClosing();

        // The native code invokes this method when the full-screen view has been closed.
        void FireAdClosed();

        // The native code invokes this method when the user has left the app.
        void FireAdLeftApplication();
    }
}
