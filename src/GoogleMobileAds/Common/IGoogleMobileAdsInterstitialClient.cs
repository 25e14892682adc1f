using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Client for interacting with the Google Mobile Ads interstitial ad.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        // Create an interstitial ad.
        void CreateInterstitialAd(string adUnitId);

        // Load an ad.
        void LoadAd(AdRequest request);

        // Determine whether the ad is loaded.
        bool IsLoaded();

        // Show the interstitial ad.
        void ShowInterstitial();

        // Free resources associated with the displayed ad.
        void DestroyInterstitial();
    }
}
