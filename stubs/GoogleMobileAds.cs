// Stand-in for two Google Mobile Ads types, an ad service that is not rebuilt: the parameter types
// of the interfaces in src/GoogleMobileAds/Common, which nothing calls.
namespace GoogleMobileAds.Api {

	public class AdSize {
	}

	public class AdRequest {
	}
}
