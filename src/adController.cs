using UnityEngine;

public class adController : MonoBehaviour {

    // Use this for initialization
	void Start () {
	
	}
	
    void OnEnable()
    {
        //Initialize Admob
        GameObject admobParent = new GameObject("Admob");
        // A new root object named "Admob" is created on every enable, so re-enabling adds another.
        admobParent.AddComponent("AdmobInterstitial");
    }

    // Update is called once per frame
    void Update () {
	
	}

}
