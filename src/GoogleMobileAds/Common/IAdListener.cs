namespace GoogleMobileAds.Common
{
    // Listener for ad events.
    internal interface IAdListener
    {
        // Called when an ad is received.
        void FireAdLoaded();

        // Called when an ad request failed.
        void FireAdFailedToLoad(string message);

        // Called when an ad is shown.
        void FireAdOpened();

        // Called when an ad is closing.
        void FireAdClosing();

        // Called when an ad is closed.
        void FireAdClosed();

        // Called when ad left the application.
        void FireAdLeftApplication();
    }
}
