/*
 * Lists the reasons an ad impression can fail, as named integer codes.
 */
namespace ChartboostSDK
{
  public enum CBImpressionError
  {
    Internal,
    InternetUnavailable,
    TooManyConnections,
    WrongOrientation,
    FirstSessionInterstitialsDisabled,
    NetworkFailure,
    NoAdFound,
    /// <summary>
    /// Values above run 0 to 6; this pins 8, leaving 7 unused, so the members below take 9 to 18.
    /// </summary>
    ImpressionAlreadyVisible = 8,
    NoHostActivity,
    UserCancellation,
    InvalidLocation,
    VideoUnAvailable,
    VideoIdMissing,
    ErrorPlayingVideo,
    InvalidResponse,
    AssetsDownloadFailure,
    ErrorCreatingView,
    ErrorDisplayingView
  }
}
