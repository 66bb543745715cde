using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using ChartboostSDK;

/// <summary>
/// Ads on the "Ads" object, which lives across scenes: a banner and an interstitial, made and loaded
/// once on Awake, and a Chartboost interstitial.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public string bannerAdUnitId;
	public string interstitialAdUnitId;

	IGoogleMobileAdsBannerClient banner;
	IGoogleMobileAdsInterstitialClient interstitial;

	void Awake () {
		DontDestroyOnLoad (gameObject);
		banner = new AdClient ();
		banner.CreateBannerView (bannerAdUnitId, AdSize.Banner, AdPosition.Bottom);
		banner.LoadAd (new AdRequest ());
		interstitial = new AdClient ();
		interstitial.CreateInterstitialAd (interstitialAdUnitId);
		interstitial.LoadAd (new AdRequest ());
	}

	public void showB () {
		banner.ShowBannerView ();
	}

	/// <summary>
	/// Shows the interstitial only when one is loaded, then loads the next.
	/// </summary>
	public void showI () {
		if (interstitial.IsLoaded ()) {
			interstitial.ShowInterstitial ();
			interstitial.LoadAd (new AdRequest ());
		}
	}

	public void showCB () {
		Chartboost.showInterstitial ("Default");
	}
}
