/*
 * Banner operations: create a view with unit, size and position, load a request, then show, hide
 * or destroy it.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
  internal interface IGoogleMobileAdsBannerClient {

    #region IGoogleMobileAds banner methods

    void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

    void LoadAd(AdRequest request);

    void ShowBannerView();

    void HideBannerView();

    void DestroyBannerView();

    #endregion

  }

}
