namespace GoogleMobileAds.Common {
// This is the interface that specifies all the methods that a client
// implementation could implement in order to display interstitials.
  internal interface IGoogleMobileAdsInterstitialClient {
    // Create an instance of an interstitial.
    void CreateInterstitialAd(string adUnitId);

    // Load an ad into an interstitial.
    void LoadAd(GoogleMobileAds.Api.AdRequest request);

    // Check to see if an interstitial is loaded.
    bool IsLoaded();

    // Show an interstitial.
    void ShowInterstitial();

    // Dispose of an interstitial.
    void DestroyInterstitial();

    // Pass the in-app purchase handler implementation to the native client.
    void SetInAppPurchaseParams(IInAppPurchaseListener listener,
                                string androidPublicKey);
  }
}  // namespace GoogleMobileAds.Common
