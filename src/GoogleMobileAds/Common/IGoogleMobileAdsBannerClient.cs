using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Client for interacting with the Google Mobile Ads banner ad.
    internal interface IGoogleMobileAdsBannerClient
    {
        // Create a banner ad with the specified UnitId.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Load an ad.
        void LoadAd(AdRequest request);

        // Show the banner on the screen.
        void ShowBannerView();

        // Hide the banner on the screen.
        void HideBannerView();

        // Destroy the previous banner and free resources.
        void DestroyBannerView();
    }
}
