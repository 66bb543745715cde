namespace GoogleMobileAds.Api {
  // Handle the result of an in-app purchase made with an ad.
  public interface IInAppPurchaseResult {
    // Complete the in-app purchase.
    void FinishPurchase();

    // Product id of the purchase that was completed.
    string ProductId{ get; }
  }
}  // namespace GoogleMobileAds.Api
