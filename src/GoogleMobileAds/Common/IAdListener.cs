namespace GoogleMobileAds.Common {
// Represents a listener that's executed when other objects such as a Google
// mobile ad library object raises ad life cycle events.
  internal interface IAdListener {
    // Called when an ad has been successfully loaded.
    void FireAdLoaded();

    // Called when an ad request has failed.
    void FireAdFailedToLoad(string message);

    // Called when an ad opens an overlay that covers the screen.
    void FireAdOpened();

    // Called when an ad is about to close.
    void FireAdClosing();

    // Called when an ad returns from an overlay that covers the screen.
    void FireAdClosed();

    // Called when an ad leaves the application (i.e. when the user taps on an
    // ad which opens another app such as the Google Play store).
    void FireAdLeftApplication();
  }
}  // namespace GoogleMobileAds.Common
