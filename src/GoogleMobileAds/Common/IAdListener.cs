/*
 * Callbacks raised across an ad's lifecycle, from load success or failure through opening, closing
 * and leaving the app.
 */
namespace GoogleMobileAds.Common {
  internal interface IAdListener {

    #region GoogleMobileAds callback methods

    void FireAdLoaded();

    void FireAdFailedToLoad(string message);

    void FireAdOpened();

    void FireAdClosing();

    void FireAdClosed();

    void FireAdLeftApplication();

    #endregion

  }

}
