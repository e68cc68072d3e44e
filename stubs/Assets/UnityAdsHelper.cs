// Stand-in for the Unity Ads helper: it reads the ad settings and prints how Unity Ads would start.
using UnityEngine;

public static class UnityAdsHelper
{
	public static void Initialize()
	{
		UnityAdsSettings settings = new UnityAdsSettings();
		Debug.Log("UnityAds: initialized with Android game id " + settings.androidGameId + ", test mode " + settings.enableTestMode);
	}
}
