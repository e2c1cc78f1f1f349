/*
 * Interstitial operations: create one for an ad unit, load a request, report whether loaded, show
 * it, and destroy it.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
  internal interface IGoogleMobileAdsInterstitialClient {

    #region IGoogleMobileAds interstitial methods

    void CreateInterstitialAd(string adUnitId);

    void LoadAd(AdRequest request);

    bool IsLoaded();

    void ShowInterstitial();

    void DestroyInterstitial();

    #endregion

  }

}
