/*
 * Reasons an ad impression can fail, each given an explicit integer value rather than relying on
 * declaration order.
 */
namespace ChartboostSDK
{
    public enum CBImpressionError
    {
        Internal = 0,
        InternetUnavailable = 1,
        TooManyConnections = 2,
        WrongOrientation = 3,
        FirstSessionInterstitialsDisabled = 4,
        NetworkFailure = 5,
        NoAdFound = 6,
        ImpressionAlreadyVisible = 8,
        NoHostActivity = 9,
        UserCancellation = 10,
    }

}
