/*
 * Screen edge where a banner is placed, top or bottom.
 */
namespace GoogleMobileAds.Api {

  public enum AdPosition {
    Top,
    Bottom,
  };

}
