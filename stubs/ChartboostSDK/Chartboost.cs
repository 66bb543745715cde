// Stand-in for the Chartboost ad service: no ad is fetched or drawn; it logs the interstitial it is
// asked to show.
using UnityEngine;

namespace ChartboostSDK
{
	public class Chartboost
	{
		public static void showInterstitial (string location)
		{
			Debug.Log ("Chartboost: interstitial shown at " + location);
		}
	}
}
