// Stand-in for the Google Mobile Ads plug-in's AdSize and AdRequest, which the ad client interfaces
// in src/ name. Nothing calls a member of either, and no ad is served here.
namespace GoogleMobileAds.Api {

	public class AdSize {
	}

	public class AdRequest {
	}
}
