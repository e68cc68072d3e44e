// Stand-in for the AdMob interstitial plug-in: when it starts, it prints that an interstitial is shown.
using UnityEngine;

public class AdmobInterstitial : MonoBehaviour
{
	void Start()
	{
		Debug.Log("Admob: interstitial ad shown");
	}
}
