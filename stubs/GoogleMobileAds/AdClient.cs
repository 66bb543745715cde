// Stand-in for the Google Mobile Ads service: no ad is fetched or drawn. The client keeps what it is
// asked (created, loaded, shown) and logs it; AdSize and AdRequest hold only what their callers use.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize (320, 50);

		public int Width { get; private set; }
		public int Height { get; private set; }

		public AdSize (int width, int height)
		{
			Width = width;
			Height = height;
		}
	}

	public class AdRequest
	{
	}
}

namespace GoogleMobileAds.Common
{
	internal class AdClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
	{
		string adUnitId;
		bool loaded;

		public void CreateBannerView (string adUnitId, GoogleMobileAds.Api.AdSize adSize, GoogleMobileAds.Api.AdPosition position)
		{
			this.adUnitId = adUnitId;
			Debug.Log ("Ads: banner " + adUnitId + " created, " + adSize.Width + "x" + adSize.Height + " at " + position);
		}

		public void CreateInterstitialAd (string adUnitId)
		{
			this.adUnitId = adUnitId;
			Debug.Log ("Ads: interstitial " + adUnitId + " created");
		}

		public void LoadAd (GoogleMobileAds.Api.AdRequest request)
		{
			// In this stub the ad counts as loaded at once, so IsLoaded is true straight after
			// LoadAd; the Google Mobile Ads SDK loads over the network and reports loaded only
			// when an ad arrives.
			loaded = true;
			Debug.Log ("Ads: " + adUnitId + " loaded");
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		public void ShowBannerView ()
		{
			Debug.Log ("Ads: banner " + adUnitId + " shown");
		}

		public void HideBannerView ()
		{
			Debug.Log ("Ads: banner " + adUnitId + " hidden");
		}

		public void DestroyBannerView ()
		{
			Debug.Log ("Ads: banner " + adUnitId + " destroyed");
		}

		public void ShowInterstitial ()
		{
			loaded = false;
			Debug.Log ("Ads: interstitial " + adUnitId + " shown");
		}

		public void DestroyInterstitial ()
		{
			Debug.Log ("Ads: interstitial " + adUnitId + " destroyed");
		}

		public void SetInAppPurchaseParams (IInAppPurchaseListener listener, string androidPublicKey)
		{
		}
	}
}
