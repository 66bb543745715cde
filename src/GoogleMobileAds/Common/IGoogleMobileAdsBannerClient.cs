namespace GoogleMobileAds.Common {
// This is the interface that specifies all the methods that a client
// implementation could implement in order to display banner ads on Unity
// Android and Unity iOS platforms.
  internal interface IGoogleMobileAdsBannerClient {
    // Create an instance of a banner ad view.
    void CreateBannerView(
        string adUnitId,
        GoogleMobileAds.Api.AdSize adSize,
        GoogleMobileAds.Api.AdPosition position);

    // Load an ad into the ad view.
    void LoadAd(GoogleMobileAds.Api.AdRequest request);

    // Show the ad view.
    void ShowBannerView();

    // Hide the ad view.
    void HideBannerView();

    // Dispose of the ad view.
    void DestroyBannerView();
  }
}  // namespace GoogleMobileAds.Common
