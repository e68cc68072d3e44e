/*
 * Calls UnityAdsHelper.Initialize once when this component starts.
 */
using UnityEngine;

public class UnityAdsExample : MonoBehaviour {

    void Start () {
        UnityAdsHelper.Initialize ();
    }
}
