namespace GoogleMobileAds.Api {
  // This interface can be implemented by in-app purchasing classes that
  // handle purchases made through ads.
  public interface IInAppPurchaseHandler {
    // Returns the android public key to verify the purchase.
    string AndroidPublicKey { get; }

    // This method is called once the purchase finishes with an
    // IInAppPurchaseResult.
    void OnInAppPurchaseFinished(IInAppPurchaseResult result);

    // Determines whether the purchase of the given sku is valid.
    bool IsValidPurchase(string sku);
  }
}  // namespace GoogleMobileAds.Api
