namespace GoogleMobileAds.Common {
// Represents a listener that's executed when a native platform finishes an in-
// app purchase.
  internal interface IInAppPurchaseListener {
    // The native platform finished an in-app purchase.
    void FireOnInAppPurchaseFinished(GoogleMobileAds.Api.IInAppPurchaseResult result);

    // Determines whether the given purchase was valid.
    bool FireIsValidPurchase(string sku);
  }
}  // namespace GoogleMobileAds.Common
