using UnityEngine;

public class destroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The object removes itself 0.4 seconds after it starts.
		Destroy (gameObject, 0.4f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
