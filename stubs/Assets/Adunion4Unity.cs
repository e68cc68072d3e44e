// Stand-in for the Adunion4Unity ad plug-in: it prints each ad it is asked to load or show.
using UnityEngine;

public class Adunion4Unity
{
	public static readonly Adunion4Unity Instance = new Adunion4Unity();

	public void preloadInterstitialAd() { Debug.Log("Adunion4Unity: interstitial ad preloaded"); }
	public void showInterstitialAd(string place) { Debug.Log("Adunion4Unity: interstitial ad shown at " + place); }
	public void preloadBannerAd() { Debug.Log("Adunion4Unity: banner ad preloaded"); }
	public void showBannerAd(int position) { Debug.Log("Adunion4Unity: banner ad shown at " + position); }
}
